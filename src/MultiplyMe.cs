/*
 * Spawns HowMany copies of this object under the same parent, each at a random offset around its
 * local position. The object must have a parent, because the scale and placement read
 * this.transform.parent.
 */
using UnityEngine;

public class MultiplyMe : MonoBehaviour
{
	public int HowMany;
	public float xRange;
	public float yRange;
	public float zRange;
	
	private void Start()
	{
		for(int i = 0; i < HowMany; i++)
		{
			GameObject instance = Instantiate(this.gameObject, Vector3.zero, Quaternion.identity) as GameObject;
			// Disabling the copied MultiplyMe keeps the clone's Start from running, so clones do
			// not spawn clones of their own.
			instance.GetComponent<MultiplyMe>().enabled = false;
			// The clone starts without a parent, so its scale is set to this object's scale times
			// the parent's. Assigning transform.parent keeps world scale, so the clone comes out
			// at the original's size when the parent's own parent has unit scale.
			instance.transform.localScale = new Vector3(this.transform.localScale.x * this.transform.parent.gameObject.transform.localScale.x,
			                                            this.transform.localScale.y * this.transform.parent.gameObject.transform.localScale.y,
			                                            this.transform.localScale.z * this.transform.parent.gameObject.transform.localScale.z);
			instance.transform.parent = this.transform.parent;
			// Each axis gets a uniform offset within half the range on either side. An xRange of 2
			// places clones between -1 and +1 from the original x.
			Vector3 position = this.transform.localPosition + new Vector3(Random.Range(xRange * -0.5f, xRange * 0.5f),
			                              Random.Range(yRange * -0.5f, yRange * 0.5f),
			                              Random.Range(zRange * -0.5f, zRange * 0.5f));
			instance.transform.localPosition = position;
		}
	}
	
	private void Update()
	{
		
	}
}
