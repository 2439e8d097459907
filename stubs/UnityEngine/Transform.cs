// Stand-in for Unity's Transform: a world position is the parent's plus the local one (no parent
// scale or rotation), and setting the parent keeps the world position.
namespace UnityEngine {

	public class Transform : Component {
		public Vector3 localPosition;
		public Vector3 localScale=new Vector3(1,1,1);
		public Vector3 eulerAngles;
		Transform parentTransform;

		public Vector3 position {
			get { return parentTransform==null ? localPosition : parentTransform.position+localPosition; }
			set { localPosition=parentTransform==null ? value : value-parentTransform.position; }
		}

		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 world=position;
				parentTransform=value;
				position=world;
			}
		}
	}
}
