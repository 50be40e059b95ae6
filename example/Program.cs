// Plays the Unity engine's part.
using System.Threading;
using UnityEngine;
using UnityEngine.UI;

// Awake sets MainScreen.instance so the screen can show coin updates.
new MainScreen { coinsText = new Text () }.SendMessage ("Awake");
InAppController controller = new InAppController ();
controller.SendMessage ("Awake");
controller.SendMessage ("Start");
// Each command-line argument is bought as a product identifier.
foreach (string productIdentifier in args)
	controller.PurchaseProduct (productIdentifier);
// Gives delayed credits time to land before the total is printed.
Thread.Sleep (4000);
Debug.Log ("Coins: " + Game.noOfCoinsLeft);
