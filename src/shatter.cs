/*
 * Breaks a mug on trigger contact: child objects tagged "mug shard" start hidden, and when the
 * trigger fires while this Rigidbody moves faster than hiSpeed, they are shown, the mesh collider
 * is destroyed and both mug renderers are hidden.
 */
using UnityEngine;

public class shatter : MonoBehaviour
{
	public GameObject[] shards;
	public bool active = false;
	public GameObject mugObject;
	public GameObject mughandle;
	Rigidbody mugBody;
	public MeshCollider mugMesh;
	public float hiSpeed;

	// Start is called before the first frame update
	void Start()
	{
		mugBody = gameObject.GetComponent<Rigidbody>();
		// shards holds every tagged object in the scene; only those parented directly to this
		// object are toggled, both here and on breaking.
		shards = GameObject.FindGameObjectsWithTag("mug shard");

		foreach(GameObject shard in shards)
        {
			if (shard.transform.parent == this.gameObject.transform)
			{
				shard.SetActive(false);
			}
		}
	}

	// Update is called once per frame
	void Update()
	{
	}

	private void OnTriggerEnter(Collider other)
	{
		float spd = mugBody.velocity.magnitude;
		Debug.Log("trigger velocity" + spd);
		if (spd > hiSpeed)
        {
			print("broken");
			foreach (GameObject shard in shards)
			{
				if (shard.transform.parent == this.gameObject.transform)
				{
					shard.SetActive(true);
				}
			}

			MeshRenderer mug = mugObject.GetComponent<MeshRenderer>();
			Destroy(mugMesh);
			MeshRenderer MugHandle = mughandle.GetComponent<MeshRenderer>();
			mug.enabled = false;
			MugHandle.enabled = false;
		}
		
	}
}
