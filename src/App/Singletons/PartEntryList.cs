/*
 * A sealed list of HangerSpec entries, adding nothing beyond List behaviour.
 */
using System.Collections.Generic;

namespace App.Singletons {
    public sealed class PartEntryList : List<HangerSpec> {
        #region List

        public PartEntryList() {
        }

        #endregion List
    }
}
