using UnityEngine;

/**
 * Measures the frames per second and, when they are too low, removes the
 * camera effects and switches to the fastest quality level.
 */ 

public class FramesPerSecondDisplay : MonoBehaviour {
	
	public float updateInterval = 0.5f; //how often we should update the display
	private float accum = 0.0f; //FPS accumulated over the interval
	private int frames = 0; //Frames drawn over the Interval
	private float timeleft; //Left time for current interval
	private float fps = 99;
	
	public Camera gameCamera;	
		
	void Start()
	{
		if(!gameCamera)
		{
			GameObject camera = GameObject.Find("Camera_GameCamera");
			gameCamera = camera.camera;
		}
		
		// The first reading waits three intervals, 1.5 s by default, to skip start-up frames.
		timeleft = updateInterval*3;
		
	}
	
	void Update()
	{		
		timeleft -= Time.deltaTime;
		// Averages per-frame rates: at timeScale 1, 30 frames of 1/60 s each add 60, giving 60.
		accum += Time.timeScale/Time.deltaTime;
		frames++;
		
		if( timeleft <= 0f ) {			
			fps = accum/frames;
			timeleft = updateInterval;
			accum = 0.0f;
			frames = 0;
			
			// Once the level is Fastest, this check no longer fires.
			if(fps<50 && QualitySettings.currentLevel!=QualityLevel.Fastest)
			{
				Destroy(gameCamera.transform.GetComponent("DepthOfField"));
				Destroy(gameCamera.transform.GetComponent("BloomAndFlares"));
				Destroy(gameCamera.transform.GetComponent("ColorCorrectionCurves"));
				
				QualitySettings.currentLevel = QualityLevel.Fastest;
	}
		}
	}
}
