// Stand-in for the bridge to the OpenIAB billing plug-in, not rebuilt here: unpaid unless a test sets isPaid.
public class OpenIABTest
{
	static internal OpenIABTest instance = new OpenIABTest ();

	static internal bool isPaid;

	internal void PurchaseProduct (string productIdentifier)
	{
		if (isPaid)
			InAppController.instance.OnPurchaseSuccessful (productIdentifier, System.Guid.NewGuid ().ToString (), 1);
		else
			InAppController.instance.OnPurchaseFailed ("unpaid");
	}
}
