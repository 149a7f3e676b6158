// Stand-in for the Soomla store (billing): every purchase stays unpaid. It grants nothing.
using System;

namespace Soomla.Store
{
	public static class StoreInventory
	{
		public static void BuyItem( string itemId )
		{
			Console.WriteLine( "store: the purchase of " + itemId + " was not completed" );
		}
	}
}
