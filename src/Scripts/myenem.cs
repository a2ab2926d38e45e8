/*
 * On hitting an AI-tagged body, it locks that body's X and Z rotation for two seconds and then
 * clears all its constraints; a Player gets a CheckTargetPosition message instead.
 */
using UnityEngine;
using System.Collections;

public class myenem : MonoBehaviour {
	
	IEnumerator OnCollisionEnter(Collision other)
	{
		if(other.gameObject.tag=="AI")
		{		
				// The assignment replaces any earlier constraints before X is OR-ed in.
				other.gameObject.rigidbody.constraints=RigidbodyConstraints.FreezeRotationZ;
			other.gameObject.rigidbody.constraints|=RigidbodyConstraints.FreezeRotationX;
			yield return new WaitForSeconds(2);

			other.gameObject.rigidbody.constraints=RigidbodyConstraints.None;
		}
		
		if (other.gameObject.tag=="Player")
		{
			other.gameObject.SendMessage("CheckTargetPosition");
		}
	}
}
