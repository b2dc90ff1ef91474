using UnityEngine;

public class CowLoading : MonoBehaviour {
	void Start () {
    }

    // Update is called once per frame
    void Update () {
	
	}
}
