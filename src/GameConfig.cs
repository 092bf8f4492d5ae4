/*
 * Holds the client identity settings, taking version, version code, API endpoint and beta flag
 * from ProjectConfig at construction. It builds log Client records that describe this app and
 * device, in a short form or a full form.
 */
using UnityEngine;
using Jalrivik.Log;

public class GameConfig
{
	private string apiClientId = "belberen.android";
	private string apiEndpoint;
	private string appId;
	private string gameVersion;
	private string gameVersionCode;
	private bool isBeta;
	private OsClass osClass = OsClass.ANDROID;
	private string marketId = "market";
	private string apiSigVersion = "3";
	
	public GameConfig ()
	{
		gameVersion = ProjectConfig.projectVersion;
		gameVersionCode = ProjectConfig.projectVersionCode;
		apiEndpoint = ProjectConfig.apiEndPoint;
		isBeta = ProjectConfig.isBeta;
	}
	
	public Jalrivik.Log.Client GetMinimalClient()
	{
		// Each call builds a new Client with its own Device, so callers never share one instance.
		Jalrivik.Log.Client client = new Jalrivik.Log.Client();
		client.Device = new Device();
		client.AppId = appId;
		client.ClientVersion = gameVersion;
		
		client.Device.OsClass = osClass;
		client.Device.OsVersion = SystemInfo.operatingSystem;
		
		return client;
	}
	
	public Jalrivik.Log.Client GetFullClient()
	{
		Jalrivik.Log.Client client = new Jalrivik.Log.Client();
		client.Device = new Device();
		// Unlike the minimal client, this one also carries device identifiers, a product ID and
		// the store.
		client.Device.AdvertiserId = GameData.GetGUID();
		
		// Model and device name are joined by a single comma, with no escaping.
		client.Device.Fingerprint = string.Format("{0},{1}", SystemInfo.deviceModel, SystemInfo.deviceName);
		client.Device.OsClass = osClass;
		client.Device.OsVersion = SystemInfo.operatingSystem;
		
		client.AppId = appId;
		client.ClientVersion = gameVersion;
		client.ProductId = Jalrivik.ProductId.BELBEREN;
		
		client.Store = marketId;
		
		return client;
	}
	
	public string GetApiEndpoint()
	{
		return this.apiEndpoint;
	}
	
	public string GetGameVersion()
	{
		return this.gameVersion;
	}
	public string GetApiClientId()
	{
		return this.apiClientId;
	}

	public string GetApiSigVersion()
	{
		return this.apiSigVersion;
	}
}
