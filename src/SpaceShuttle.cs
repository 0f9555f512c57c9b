/*
 * Moves the shuttle's control surfaces every frame. Boolean flags choose a target local rotation
 * for the main rudder, four rudder panels, the body flap and two bay doors, and each part eases
 * toward its target with Slerp scaled by frame time. Start runs once, waits a second, then applies
 * one relative torque to the Rigidbody.
 */
using System;
using UnityEngine;
[Serializable]
public class SpaceShuttle : MonoBehaviour {
    // Use this for initialization
    
    public bool rudderSpeadBreak;
    public bool rudderLeft;
    public bool rudderRight;
    public bool bodyFlapUp;
    public bool bodyFlapDown;
    public bool bayDoor1_Open;
    public bool bayDoor2_Open;
    public Transform mainRudder;
    public GameObject[] rudder;
    public Transform bodyFlap;
    public Transform[] bayDoors;
    /// <summary>
    /// Unity runs an IEnumerator Start as a coroutine, and GetComponent needs a Rigidbody on this
    /// same object.
    /// </summary>
    public System.Collections.IEnumerator Start () {
        yield return new WaitForSeconds(1);
        GetComponent<Rigidbody>().AddRelativeTorque(new Vector3(0, 1000, -100));
    }

    // Update is called once per frame
    public void Update () {
    	//Rudder movement
        Quaternion rudderUp;
        Quaternion rudderDown;
    	
        // With the speed-brake flag on, the up and down panels split to +49.3 and -49.3 degrees
        // about Y; with it off, both rest at zero.
        if (rudderSpeadBreak) {
        	rudderUp = Quaternion.Euler(0, 49.3f, 0);
        	rudderDown = Quaternion.Euler(0, -49.3f, 0);
			
        } else {
        	rudderUp = Quaternion.Euler(0, 0, 0);
        	rudderDown = Quaternion.Euler(0, 0, 0);
		}
		
		Quaternion mainrudder;
		
		// Turning alone swings the main rudder to ±27 degrees. With the speed brake on, the main
		// rudder stays centred and one panel side narrows to 25 degrees instead; turning left, for
		// example, changes rudderDown from -49.3 to -25. Both flags set, or neither, centres it.
		if (rudderLeft && !rudderRight) {
			
			if (!rudderSpeadBreak) mainrudder = Quaternion.Euler(0, 27, 0); else
			{
				mainrudder = Quaternion.Euler(0,0,0);
				rudderDown = Quaternion.Euler(0, -25, 0);
			}
			
		} else if (!rudderLeft && rudderRight) {
			
			if (!rudderSpeadBreak) mainrudder = Quaternion.Euler(0, -27, 0); else
			{

				mainrudder = Quaternion.Euler(0,0,0);
				rudderUp = Quaternion.Euler(0, 25, 0);
			}
		} else mainrudder = Quaternion.Euler(0, 0, 0);
		
    	// Each frame Slerp covers a fraction t = deltaTime*2 of the remaining angle (about 0.033
    	// at 60 fps), so motion eases out.
    	mainRudder.localRotation = Quaternion.Slerp(mainRudder.localRotation, mainrudder, Time.deltaTime *2.0f);
    	rudder[0].transform.localRotation = Quaternion.Slerp(rudder[0].transform.localRotation, rudderUp, Time.deltaTime * 2.0f);
        rudder[1].transform.localRotation = Quaternion.Slerp(rudder[1].transform.localRotation, rudderDown, Time.deltaTime * 2.0f);
        // Panels 2 and 3 use the slower 1.5 rate.
        rudder[2].transform.localRotation = Quaternion.Slerp(rudder[2].transform.localRotation, rudderUp, Time.deltaTime * 1.5f);
        rudder[3].transform.localRotation = Quaternion.Slerp(rudder[3].transform.localRotation, rudderDown, Time.deltaTime * 1.5f);
        
        // Body Flap Movement
        Quaternion bodyFlap1;
        // Setting up and down together cancels the flap to zero.
        if (bodyFlapUp && !bodyFlapDown) bodyFlap1 = Quaternion.Euler(-11.7f, 0, 0); else
        if (!bodyFlapUp && bodyFlapDown) bodyFlap1 = Quaternion.Euler(22.5f, 0, 0); 
        		else
        		bodyFlap1 = Quaternion.Euler(0, 0, 0);
        
        
        bodyFlap.localRotation = Quaternion.Slerp(bodyFlap.localRotation, bodyFlap1, Time.deltaTime * 1.0f);
        
        //Body Doors
        Quaternion bayDoor2;
        // Closed doors sit at ±170 degrees about Z, in opposite directions.
        if (bayDoor2_Open)
        	bayDoor2 = Quaternion.Euler(-1.188232f, 0, 0); else
        	bayDoor2 = Quaternion.Euler(-1.188232f, 0, 170);
        Quaternion bayDoor1;
        if (bayDoor1_Open)
        	bayDoor1 = Quaternion.Euler(-1.188232f, 0, 0); else
        	bayDoor1 = Quaternion.Euler(-1.188232f, 0, -170);
        
		// bayDoors[0] follows the bayDoor2 flag, and bayDoors[1] follows bayDoor1.
		bayDoors[0].localRotation = Quaternion.Slerp(bayDoors[0].localRotation, bayDoor2, Time.deltaTime * 0.2f);
        bayDoors[1].localRotation = Quaternion.Slerp(bayDoors[1].localRotation, bayDoor1, Time.deltaTime * 0.2f);
    }
}
