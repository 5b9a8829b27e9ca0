/// <summary>
/// CLASS: GPGCloudStateObject.
/// A Cloud Save state: the key, its data and, on the cloud side of a
/// conflict, the version to resolve it against.
/// </summary>
public class GPGCloudStateObject {
	public int key;
	public string data;
	public string currentStateVersion;
}
