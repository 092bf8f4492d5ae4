/*
 * Callback that delivers the initialized list of InAppProductContainer objects to a delegate.
 */
using UnityEngine;
using System.Collections.Generic;
using Stores;

public interface IPurchaserDelegate {
	void InitializedProducts(List<InAppProductContainer> productContainers);
}
