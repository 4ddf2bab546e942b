/*
 * Fires rate-limited bullets with a muzzle effect while O is held, and draws a one-use button that
 * swaps the default camera for the drone camera. Start resets the static drone flags, which keep
 * their values across scene loads, and sizes the button; OnGUI draws the button and hint and
 * triggers firing.
 */
using UnityEngine;
using System;

[Serializable]
public class GunScript : MonoBehaviour {
	public Rigidbody bullet;
	public Transform gunPosition;
	public AudioClip bulletSound;
	public Transform machineGunParticle;
	public float fireRate = 0.3f;
	private float nextFire;
	private bool isMachineFire = false;
	public GUIStyle gunFireTexture;
	private Texture machineBulletBtn;
	private Texture droneBtn;
	
	public GUISkin guiSkin;
	string deviceName;
	[NonSerialized]
	public static bool isDroneActive =false;
	[NonSerialized]
	public static bool isDroneView =false;
	
	public GameObject DroneCameraObj;
	public GameObject defaultCam;
	private int droneCount;
	[NonSerialized]
	public static bool isDroneButtonActive;


    private int btnDroneX;
    private int btnDroneY;
    private int btnDroneWidth;
    private int btnDroneHeight;

    
	void Start()
	{
		isDroneButtonActive = false;
		isDroneView = false;
		isMachineFire = false;
		isDroneActive = false;

        // At 1280x720 the square button is 106 px wide, at x = 1280 - 106 - 26 = 1148 and y = 360
        // - 106 / 18 = 355.
        btnDroneWidth = Screen.width / 12;
        btnDroneHeight = btnDroneWidth;
        btnDroneX = Screen.width - btnDroneWidth - (btnDroneWidth / 4);
        btnDroneY = (Screen.height / 2) - (btnDroneHeight / 18);

    }
	
	void Update () {
		LoadMyResources();
	
	}
	
	void OnGUI()
	{
		if(GameControllerScript.isPause || EnemyBulletCollision.isPlayerDestroyed || GameControllerScript.gameOver)
			return;
		if(droneCount < 1 && !isDroneView){
			GUI.DrawTexture(new Rect(btnDroneX, btnDroneY, btnDroneWidth, btnDroneHeight), droneBtn);
			if(GUI.Button(new Rect(btnDroneX, btnDroneY, btnDroneWidth, btnDroneHeight), "" ,guiSkin.customStyles[0])){
				if(!GameControllerScript.isPause){
					isDroneActive = true;
					// Once droneCount reaches 1 the button never shows again on this component.
					droneCount++;
					DroneCameraObj.SetActive(true);
					isDroneView = true;
					defaultCam.SetActive(false);
					isDroneButtonActive = true;
				}
			}
		}
		// The hint stays up for as long as the drone view does.
		if(isDroneView)
			GUI.Label(new Rect(80,100,200,100),"Point any where to drop bomb");
		
		// OnGUI runs for several events per frame, so this check may repeat within a frame; the
		// nextFire gate in FireBullet holds the rate.
		if(Input.GetKey(KeyCode.O))
			FireBullet();
	}
	
	public void FireBullet(){
		// A shot at Time.time 2.0 with fireRate 0.3 sets nextFire to 2.3, and calls up to and
		// including 2.3 return without firing.
		if (Time.time <= nextFire) 
			return;
		
		Rigidbody MyBullet = Instantiate(bullet, gunPosition.position , Quaternion.identity) as Rigidbody;
		MyBullet.rigidbody.AddForce(transform.right * -9000);
		Destroy(MyBullet.gameObject, 0.5f);
		nextFire = Time.time +  fireRate;
		// Throws unless an object with this exact name exists and this transform has a parent.
		Vector3 gunParticlePos = GameObject.Find("GunPaticlePosition").transform.position;
		Transform MyMachineGunParticle = Instantiate(machineGunParticle, gunParticlePos, transform.parent.rotation) as Transform;
		Destroy(MyMachineGunParticle.gameObject,0.2f);
	}

    void LoadMyResources()
    {
        machineBulletBtn = (Texture)Resources.Load("machineGunBtn", typeof(Texture));
        droneBtn = (Texture)Resources.Load("dronebtn", typeof(Texture));

    }
}
