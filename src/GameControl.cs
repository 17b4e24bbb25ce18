/*
 * Connects the on-screen buttons to the vehicle's EVP.VehicleStandardInput and to the pause,
 * restart and menu actions. Start stores that input component, and every driving handler writes to
 * it. Press handlers set an input to full and shrink the button to 0.8 scale. Release handlers set
 * the input to zero and restore scale 1.
 */
using UnityEngine;

public class GameControl : MonoBehaviour {

	EVP.VehicleStandardInput vehiclecontrols;
	public GameObject gearNeutral;
		public GameObject gearDrive;
		public GameObject gearReverse;
	public GameObject vehicle;
	int gearNo;
	public SoundManager sound;
	public GameObject pauseDialoge;
	public GameObject ObjectiveDialoge;

	// Use this for initialization
	void Start () {
			
		setDefaultControls(vehicle);
	}
	/// <summary>
	/// After this call, all later driving input goes to obj's component.
	/// </summary>
	public void setDefaultControls(GameObject obj)
	{
		vehiclecontrols = obj.GetComponent<EVP.VehicleStandardInput>();
	}
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Cycles gearNo through 0, 1, 2, 3 and back to 0, and only switches the indicator images.
	/// Gears 0 and 2 show neutral, 1 shows drive and 3 shows reverse. Example: a press at gearNo 3
	/// gives 0 and shows neutral.
	/// </summary>
	public void GearPress(){

		sound.ButtonClickSound();
		if(gearNo == 3){
			gearNo = 0;
		} else {
			gearNo++;
		}

		if(gearNo == 0){
				gearNeutral.SetActive(true);
				gearDrive.SetActive(false);
				gearReverse.SetActive(false);

			
		} else if(gearNo == 1){
			Debug.Log("1");
				gearNeutral.SetActive(false);
				gearDrive.SetActive(true);
				gearReverse.SetActive(false);
			
		} else if(gearNo == 2){
				gearNeutral.SetActive(true);
				gearDrive.SetActive(false);
				gearReverse.SetActive(false);
			
		} else if(gearNo == 3){
				gearNeutral.SetActive(false);
				gearDrive.SetActive(false);
				gearReverse.SetActive(true);
		}
	}
	
	public void ButtonReleased(GameObject obj){

		 obj.transform.localScale = new Vector3(1f,1f,1f);
	}

	public void RaceButtonPressed(){
		vehiclecontrols.forwardInput = 1f;
	}
	public void RaceButtonReleased(){
		vehiclecontrols.forwardInput = 0f;
	}
	/// <summary>
	/// forwardInput is cleared so that forward and reverse input are never both at 1 while this
	/// button is held.
	/// </summary>
	public void ReverseButtonPressed(){
		Debug.Log("reverse button clicked");
		vehiclecontrols.reverseInput = 1f;
			vehiclecontrols.forwardInput = 0f;
	}
	public void ReverseButtonReleased(){
		Debug.Log("reverse button clicked");
		vehiclecontrols.reverseInput = 0f;
	}
	public void BreakButtonPressed(){
		vehiclecontrols.handbrakeInput = 1f;
	}
	public void BreakButtonReleased(){
		vehiclecontrols.handbrakeInput = 0f;
	}
	public void NosButtonPressed(){

	}
	public void NosButtonReleased(){

	
	}
	/// <summary>
	/// Each steering release sets steerInput to 0. Releasing one side therefore centres the
	/// steering even while the other button is still held.
	/// </summary>
	public void LeftButtonPressed(GameObject obj){
		obj.transform.localScale = new Vector3(.8f,.8f,.8f);
		vehiclecontrols.steerInput = -1;
	}
	public void LeftButtonReleased(GameObject obj){
		obj.transform.localScale = new Vector3(1f,1f,1f);
		vehiclecontrols.steerInput = 0;
	
	}
	public void RightButtonPressed(GameObject obj){
		obj.transform.localScale = new Vector3(.8f,.8f,.8f);
		vehiclecontrols.steerInput = 1;
	}
	public void RightButtonReleased(GameObject obj){
		obj.transform.localScale = new Vector3(1f,1f,1f);
		vehiclecontrols.steerInput = 0;

	}
	public void CameraSwitchPressed(GameObject obj){
		obj.transform.localScale = new Vector3(.8f,.8f,.8f);
	}
	public void CameraSwitchReleased(GameObject obj){
		obj.transform.localScale = new Vector3(1f,1f,1f);
	}
	public void PauseButtonClicked(GameObject obj){
			AdNetwork.showAdMobInterstitial();
		sound.ButtonClickSound();
		obj.transform.localScale = new Vector3(.8f,.8f,.8f);
		Time.timeScale=0;
		pauseDialoge.SetActive(true);
		}
	public void ResumeButtonClicked(){
		sound.ButtonClickSound();
		Time.timeScale=1;
		pauseDialoge.SetActive(false);

	}
	public void RestartButtonClicked(){
		sound.ButtonClickSound();
		Time.timeScale=1;
		// Time.timeScale is static and carries over to the next scene, so it must be set to 1
		// before loading.
		Application.LoadLevel(Application.loadedLevel);

	}
	public void MainMenuClicked(){
			AdNetwork.showAdMobInterstitial();
		sound.ButtonClickSound();
		Time.timeScale=1;
		Application.LoadLevel(0);
	}
	/// <summary>
	/// LevelComplete has already raised levelno, and LevelManager.Start turns on child levelno-1.
	/// Reloading this scene therefore shows the next level.
	/// </summary>
	public void NextLevelButtonClicked(){
		sound.ButtonClickSound();
		Time.timeScale =1;
		Application.LoadLevel(Application.loadedLevel);
	}
	public void objectiveok(){
		sound.ButtonClickSound();
		ObjectiveDialoge.SetActive(false);
	}

}
