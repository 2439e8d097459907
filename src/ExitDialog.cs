/*
 * Slides an exit-confirmation panel to the origin when Escape is held, and back to x = 10 on BtnNo
 * or BtnRate. Opening sets the game manager's exit-dialog flag and disables the Play and Rate Us
 * buttons; closing clears the flag and re-enables them. BtnYes quits the application.
 */
using UnityEngine;

public class ExitDialog : MonoBehaviour {
	void Update () {
		// GetKey stays true on every frame the key is held, so the tween and both button lookups
		// repeat each frame until it is released.
		if (Input.GetKey (KeyCode.Escape)) {
			iTween.MoveTo(this.gameObject, iTween.Hash("position", new Vector3(0, 0, 0), "easeType", iTween.EaseType.easeOutQuad,
				"time", 0.3f, "oncomplete", string.Empty, "oncompletetarget", this.gameObject));
			
			GameManager.Instance.b_ExitDialogEnable = true;
			GameObject.Find ("PlayButton").GetComponent<tk2dButton>().enabled = false;
			GameObject.Find ("RateUsButton").GetComponent<tk2dButton>().enabled = false;
		}
	}

	void BtnYes () {
		Application.Quit ();
	}

	void BtnNo () {
		GameManager.Instance.b_ExitDialogEnable = false;
		iTween.MoveTo(this.gameObject, iTween.Hash("position", new Vector3(10, 0, 0), "easeType", iTween.EaseType.easeOutQuad,
			"time", 0.3f, "oncomplete", string.Empty, "oncompletetarget", this.gameObject));

		GameObject.Find ("PlayButton").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find ("RateUsButton").GetComponent<tk2dButton>().enabled = true;
	}

	void BtnRate () {
		GameManager.Instance.b_ExitDialogEnable = false;
		iTween.MoveTo(this.gameObject, iTween.Hash("position", new Vector3(10, 0, 0), "easeType", iTween.EaseType.easeOutQuad,
			"time", 0.3f, "oncomplete", string.Empty, "oncompletetarget", this.gameObject));

		GameObject.Find ("PlayButton").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find ("RateUsButton").GetComponent<tk2dButton>().enabled = true;
		// Called only after the panel starts closing and the buttons are re-enabled.
		TsAdsManager.RateUs();
	}
}
