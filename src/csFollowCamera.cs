using UnityEngine;  
public class csFollowCamera : MonoBehaviour 
{     
	public Transform target; 
	//Target so camera can focus on     
	public float height; 
	//Height that the camera will hover above the target     
	public float Distance; 
	//Distance camera will be behind the target     
	public bool smoothRotation; 
	//Should the camera movement require smooth rotation?      
	void Update(){  
	    // A point Distance units behind and height units above the target, in the target's local
	    // space.
	    Vector3 tarPos = target.TransformPoint(0, height, -Distance); 
	    //Set position that camera will go to          
	    transform.position = Vector3.Lerp(this.transform.position, tarPos, Time.deltaTime * 2); 
	    //Update position of camera, use lerp to smooth the transition          
	    if(smoothRotation){             
	        Quaternion tarrotation = Quaternion.LookRotation(target.position - this.transform.position, target.up); 
	        //Change the rotation of the camera to where target is          
	        transform.rotation = Quaternion.Slerp(transform.rotation, tarrotation, Time.deltaTime * 10); 
	        //Make the rotation smoothly transition to target rotation     
	    } 
	    else{ 
	    this.transform.LookAt(target, target.up); 
	    //Else just look straight at the target     
	    }
	} 
}
