/*
 * Merges every mesh tagged "patch" into this object's own mesh. After a delay, the coroutine
 * gathers each patch's shared mesh with its world matrix, hides the originals and gives this
 * object's MeshFilter a new combined mesh.
 */
using UnityEngine;
using System.Collections;
[RequireComponent(typeof(MeshRenderer))]
[RequireComponent(typeof(MeshFilter))]

public class MeshCombine : MonoBehaviour {
	bool isCalled ;	

	void Start () {
		StartCoroutine(CombineMesh());
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	IEnumerator CombineMesh()
	{
		// The merge runs once, ten seconds after Start, so patches spawned later are left out.
		yield return new WaitForSeconds(10);
		GameObject []objs = GameObject.FindGameObjectsWithTag ("patch");

		MeshFilter[] meshFilters  =  new MeshFilter[objs.Length];

	
		for (int i=0;i<objs.Length;i++) {
			// Each tagged object must carry a MeshFilter, or the loop below fails on it.
			meshFilters [i] = objs [i].GetComponent<MeshFilter> ();
		}
		CombineInstance[] combine = new CombineInstance[meshFilters.Length];
		
		int i1 = 0;
		while (i1 < meshFilters.Length) {
			combine[i1].mesh = meshFilters[i1].sharedMesh;
			// World matrices place every vertex where the patch stood in the scene.
			combine[i1].transform = meshFilters[i1].transform.localToWorldMatrix;
			meshFilters[i1].gameObject.active = false;
			
			i1++;
		}
		transform.GetComponent<MeshFilter>().mesh = new Mesh();
		transform.GetComponent<MeshFilter>().mesh.CombineMeshes(combine);
		transform.gameObject.active = true;
		isCalled = false;
	}

}
