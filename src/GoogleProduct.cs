/// <summary>
/// Pairs a product id with its price text, as parsed from the inventory JSON in AndroidIAP.
/// </summary>
public class GoogleProduct
{
	public GoogleProduct(string productId, string price) {
		ProductId = productId;
		Price = price;
	}

	public string ProductId{ get; set; }
	public string Price{ get; set; }
}
