/*
 * Callback through which a conversion product cell hands over its selected ConversionProduct.
 */
using Jalrivik.Belberen;

using UnityEngine;
using UnityEngine.UI;

public interface IConversionProductCellDelegate {
	void SelectedConversionProduct(Jalrivik.Belberen.InApp.ConversionProduct product);
}
