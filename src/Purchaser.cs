using UnityEngine;
using UnityEngine.Purchasing;

/// <summary>
/// Store listener for the four coin packs. A processed purchase grants its pack through CsIAP; a
/// failed one grants nothing.
/// </summary>
public class Purchaser : MonoBehaviour, IStoreListener {

	// Store ids of the packs, in the order of the Buy methods.
	public string[] productIds = { "gold_250", "gold_2500", "gold_5000", "gold_200000" };

	IStoreController storeController;

	public static Purchaser Instance {
		get;
		set;
	}

	void Awake()
	{
		Instance = this;
	}

	// Sets up the store with the four coin packs.
	void Start () {
		ConfigurationBuilder builder = ConfigurationBuilder.Instance (StandardPurchasingModule.Instance ());
		foreach (string productId in productIds) {
			builder.AddProduct (productId, ProductType.Consumable);
		}
		UnityPurchasing.Initialize (this, builder);
	}

	public void Buy250Gold ()
	{
		storeController.InitiatePurchase (productIds [0]);
	}

	public void Buy2500Gold ()
	{
		storeController.InitiatePurchase (productIds [1]);
	}

	public void Buy5000Gold ()
	{
		storeController.InitiatePurchase (productIds [2]);
	}

	public void Buy200000Gold ()
	{
		storeController.InitiatePurchase (productIds [3]);
	}

	public void OnInitialized (IStoreController controller, IExtensionProvider extensions)
	{
		storeController = controller;
	}

	public void OnInitializeFailed (InitializationFailureReason error)
	{
		Debug.Log ("store not initialised: " + error);
	}

	// Pack one to four, as CsIAP adds them: coins, sound and save.
	public PurchaseProcessingResult ProcessPurchase (PurchaseEventArgs args)
	{
		string productId = args.purchasedProduct.definition.id;
		if (productId == productIds [0]) {
			CsIAP.Instance.AddPackCoinOne ();
		}
		if (productId == productIds [1]) {
			CsIAP.Instance.AddPackCoinTwo ();
		}
		if (productId == productIds [2]) {
			CsIAP.Instance.AddPackCoinThree ();
		}
		if (productId == productIds [3]) {
			CsIAP.Instance.AddPackCoinFour ();
		}
		return PurchaseProcessingResult.Complete;
	}

	public void OnPurchaseFailed (Product product, PurchaseFailureReason failureReason)
	{
		Debug.Log ("purchase failed: " + product.definition.id + " " + failureReason);
	}
}
