// Unity engine stand-in: Behaviour.
namespace UnityEngine;

public class Behaviour : Component {
	bool on = true;
	public bool enabled {
		get { return on; }
		set { on = value; Sync (); }
	}
}
