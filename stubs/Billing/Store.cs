// Stand-in for the app store's billing service, which is not here and is not rebuilt. It answers
// every purchase unpaid; only a test's own call to Pay_For_Tests makes it answer paid.
using System;
using System.Collections.Generic;

namespace Billing
{
    public static class Store
    {
        static bool Pays;

        /// <summary>The products asked for, in order.</summary>
        public static readonly List<string> Requested = new List<string>();

        /// <summary>For tests only: makes the store answer paid (true) or unpaid (false).</summary>
        public static void Pay_For_Tests(bool pays) { Pays = pays; }

        /// <summary>Asks to buy one product; the answer comes back to the purchase handling.</summary>
        public static void Buy(string productId, Action<string, bool> answer)
        {
            Requested.Add(productId);
            answer(productId, Pays);
        }

        internal static void Reset()
        {
            Pays = false;
            Requested.Clear();
        }
    }
}
