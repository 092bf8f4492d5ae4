/*
 * Moves this object across the level in 45-unit steps, keeping it 5 units above the track found by
 * a downward raycast, and saves PNG snapshots from one or more cameras at each stop.
 * CaptureAndDestroy first gives the cameras 1920x1080 render textures, then runs the capture loop
 * and finally destroys its own GameObject. RenderAndSave saves each image, using RTImage to read a
 * camera's render texture into a Texture2D.
 */
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelCapturer : MonoBehaviour
{
	public Camera fullFrustrumCamera;
	public Camera[] cameras;
	public bool captureTrackOnlyMode;
	public bool singleLayerMode;

	private RenderTexture[] textures;
	private float stepSize = 45.0f;

	public void CaptureAndDestroy()
	{
		Debug.Log("Capture!");
		
		Vector3 leftCamera = GameObject.Find("Level").transform.position;
		Vector3 rightCamera = GameObject.Find("FinishLine").transform.position;

		textures = new RenderTexture[cameras.Length];

		for(int i = 0; i < cameras.Length; i++)
		{
			RenderTexture texture = new RenderTexture(1920, 1080, 24);
			cameras[i].targetTexture = texture;
			textures[i] = texture;
		}

		if (!captureTrackOnlyMode)
		{
			RenderTexture fullTexture = new RenderTexture(1920, 1080, 24);
			fullFrustrumCamera.targetTexture = fullTexture;
		}

		float cameraSpan = rightCamera.x - leftCamera.x;
		// The span runs from Level to FinishLine, but stops start at this object's x; for a span
		// of 100, captures is ceil(100/45)=3 and the inclusive loop makes 4 stops at offsets 0,
		// 45, 90 and 135.
		int captures = Mathf.CeilToInt(cameraSpan / stepSize);

		Vector3 rayCenter = transform.position;
		float rayY = leftCamera.y;

		for (int i = 0; i <= captures; i++)
		{
			float captureX = rayCenter.x + stepSize * i;

			int mask = 1 << LayerMask.NameToLayer("Track");

			// The ray starts 100 units above the last track height and hits only the Track layer;
			// on a miss, rayY keeps its previous value.
			RaycastHit2D ray = Physics2D.Raycast(new Vector2(captureX, rayY + 100.0f), Vector2.down, 2000, mask);
			if (ray.collider != null)
			{
				rayY = ray.point.y;
			}
			transform.position = new Vector3(captureX, rayY + 5.0f, rayCenter.z);
			if (captureTrackOnlyMode)
			{
				// This mode uses cameras[1], so the array needs at least two cameras.
				RenderAndSave(i, "1", cameras[1]);
			}
			else
			{
				RenderAndSave(i, "full", fullFrustrumCamera);
				if (!singleLayerMode)
				{
					for(int j = 0; j < cameras.Length; j++)
					{
						RenderAndSave(i, j.ToString(), cameras[j]);
					}
				}
			}
		}
		DestroyImmediate(gameObject);
	}

	private void RenderAndSave(int i, string layerString, Camera aCamera)
	{
		aCamera.Render();

		Texture2D tex = RTImage(aCamera);
		byte[] bytes = tex.EncodeToPNG();
		// The Captures folder must already exist, or WriteAllBytes throws.
		File.WriteAllBytes("Captures/" + SceneManager.GetActiveScene().name + "_p" + i + "_l" + layerString + ".png", bytes);
	}

	private Texture2D RTImage(Camera cam) 
	{
		  // The Render Texture in RenderTexture.active is the one
		  // that will be read by ReadPixels.
		  var currentRT = RenderTexture.active;
		  // ReadPixels reads from RenderTexture.active, so the previous active texture is saved
		  // here and restored before returning.
		  RenderTexture.active = cam.targetTexture;
	 
		  // Render the camera's view.
		  cam.Render();
	 
		  // Make a new texture and read the active Render Texture into it.
		  Texture2D image = new Texture2D(cam.targetTexture.width, cam.targetTexture.height);
		  image.ReadPixels(new Rect(0, 0, cam.targetTexture.width, cam.targetTexture.height), 0, 0);
		  image.Apply();
	 
		  // Replace the original active Render Texture.
		  RenderTexture.active = currentRT;
		  return image;
	}
}
