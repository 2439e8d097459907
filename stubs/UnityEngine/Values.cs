// Stand-ins for Unity's value types: Vector2, Vector3 and Color.
namespace UnityEngine {

	public struct Vector2 {
		public float x;
		public float y;

		public Vector2(float x, float y) {
			this.x=x;
			this.y=y;
		}

		public static implicit operator Vector3(Vector2 v) {
			return new Vector3(v.x,v.y,0);
		}
	}

	public struct Vector3 {
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z) {
			this.x=x;
			this.y=y;
			this.z=z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) {
			return new Vector3(a.x+b.x,a.y+b.y,a.z+b.z);
		}

		public static Vector3 operator -(Vector3 a, Vector3 b) {
			return new Vector3(a.x-b.x,a.y-b.y,a.z-b.z);
		}

		public static Vector3 operator *(Vector3 a, float f) {
			return new Vector3(a.x*f,a.y*f,a.z*f);
		}

		public override string ToString() {
			return "("+x.ToString("0.##")+", "+y.ToString("0.##")+", "+z.ToString("0.##")+")";
		}
	}

	public struct Color {
		public float r;
		public float g;
		public float b;
		public float a;

		public Color(float r, float g, float b, float a) {
			this.r=r;
			this.g=g;
			this.b=b;
			this.a=a;
		}

		/// <summary>
		/// Each channel prints in the default float format, unlike Unity, which gives three
		/// decimals, as in RGBA(1.000, 0.000, 0.000, 1.000).
		/// </summary>
		public override string ToString() {
			return "RGBA("+r+", "+g+", "+b+", "+a+")";
		}
	}
}
