/*
 * A store entry that SetItem fills from one product: it keeps the product data in public fields,
 * shows the product's neutral sprite as the crew head, sets the name text and toggles a purchased
 * marker.
 */
using UnityEngine;

public class PurchaseButton : MonoBehaviour
{
	public SpriteRenderer PurchasedIcon;

	public TextRenderer NameText;

	public SpriteRenderer CrewHeadImage;

	public HatParent HatImage;

	public Sprite MannequinFrame;

	public SpriteRenderer Background;

	public SpriteRenderer SelectionHighlight;

	public ILocalizedStrings Product;

	public bool Purchased;

	public string Name;

	public string Price;

	public string ProductId;

	public StoreMenu Menu { get; set; }

	public void SetItem(ILocalizedStrings product, string productId, string price, string name, bool purchased)
	{
		this.Product = product;
		this.ProductId = productId;
		this.Price = price;
		this.Name = name;
		this.Purchased = purchased;
		this.CrewHeadImage.sprite = product.Item.NeutralSprite;
		// The marker is switched off when purchased is false, so calling SetItem again on the same
		// button clears a marker left from an earlier item.
		this.PurchasedIcon.gameObject.SetActive(this.Purchased);
		this.NameText.FKEHCENDJIL = name;
		this.NameText.HOLNKDELOMM();
	}

	public void DoPurchase()
	{
	}
}
