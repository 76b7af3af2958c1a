using UnityEngine;


/// <summary>
/// Main script.
/// It takes care of paused state.
/// It handles slow motion and fast motion.
/// It also takes care of shake effect and the music player
/// </summary>
public class Main : MonoBehaviour {
	

	private float slowMoTimeScale;
	private float fastMoTimeScale;
	public static Main main;

	/// <summary>
	/// Shake effect
	/// </summary>
	private float m_shakeIntensity;
	private float m_shakeDecay;
	private Vector3 m_originPosition;
	private Quaternion m_originRotation;


	/// <summary>
	/// Factor values for speedUp and slowMo
	/// </summary>
	private float factor=5.0f;

	public static AudioClip music;
	public static GameObject player;
	// Use this for initialization
	void Start () {
		main = this;

		// Both scales come from the time scale at start. With a scale of 1, slow motion is 0.2 and
		// fast motion is 5.
		slowMoTimeScale = Time.timeScale/ factor;
		fastMoTimeScale = Time.timeScale * factor;
		
		init ();
	}
	
	// Update is called once per frame
	void Update () {
		doShakeCamera ();
	}

	void OnGUI(){
	}

	/// <summary>
	/// Sets the time scale to 0, pausing the game
	/// </summary>
	private void doPaused(){
		pauseGame ();
	}

	public void doResume(){
		unPauseGame ();
	}

	private void pauseGame(){
		// A scale of zero stops scaled time and physics, but unscaled time still runs.
		Time.timeScale = 0;
	}

	private void unPauseGame(){
		// Resuming always returns to 1, never to a slow or fast scale, and the physics step to 0.02.
		Time.timeScale = 1;
		Time.fixedDeltaTime = 0.02f;
	}

	/// <summary>
	/// Set timeScale to slow motion
	/// </summary>
	public void slowMo(){
		Time.timeScale = slowMoTimeScale;
		// The physics step shrinks along with the time scale. At 0.2, a step of 0.02 becomes
		// 0.004.
		Time.fixedDeltaTime = 0.02f * Time.timeScale;
	}

	private void fastMo(){
		Time.timeScale = fastMoTimeScale;
		Time.fixedDeltaTime = 0.02f * Time.timeScale;
	}


	/// <summary>
	/// Shake the camera to give a shaking effect
	/// </summary>
	private void doShakeCamera(){
		if(m_shakeIntensity > 0) {
			// Each offset starts from the stored origin, so the jitter does not build up.
			transform.position = m_originPosition + Random.insideUnitSphere * m_shakeIntensity;
			transform.rotation = new Quaternion(
				m_originRotation.x + Random.Range(-m_shakeIntensity,m_shakeIntensity)*.1f,
				m_originRotation.y + Random.Range(-m_shakeIntensity,m_shakeIntensity)*.1f,
				m_originRotation.z + Random.Range(-m_shakeIntensity,m_shakeIntensity)*.1f,
				m_originRotation.w + Random.Range(-m_shakeIntensity,m_shakeIntensity)*.1f);
			// Starting at 0.2 and losing 0.04 per call, intensity runs out after about five calls.
			m_shakeIntensity -= m_shakeDecay;
		} else {
			// Once spent, the view snaps to z = -10 with no rotation.
			transform.position = Vector3.back*10;
			transform.rotation = Quaternion.Euler(Vector3.zero);
		}
	}
	
	public void Shake(){
		// A shake that is already running is neither restarted nor extended.
		if(m_shakeIntensity <= 0) {
			m_originPosition = transform.position;
			m_originRotation = transform.rotation;
			m_shakeIntensity = 0.2f;
			m_shakeDecay = 0.04f;
		}
	}

	private void init(){
		GameObject obj = new GameObject();
		obj.name = "Audio Player";
		obj.transform.position = Vector3.zero;
		obj.AddComponent<AudioListener> ();
		music = (AudioClip) Resources.Load("Png/2", typeof(AudioClip));
		// playSound relies on this AudioSource on the object named Main Camera.
		GameObject.Find ("Main Camera").AddComponent<AudioSource> ();
		player = GameObject.Find ("Main Camera");
	}

	public void playSound(){
		player.GetComponent<AudioSource> ().PlayOneShot (music, 1f);
	}

}
