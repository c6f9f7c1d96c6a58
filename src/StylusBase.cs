using UnityEngine;

/// <summary>
/// Base for the stylus scripts: finds the zSpace core at Start for its subclasses.
/// </summary>
public class StylusBase : MonoBehaviour
{
	protected ZSCore _zsCore;

	protected void Start()
	{
		_zsCore = GameObject.Find ("ZSCore").GetComponent<ZSCore> ();
	}
}
