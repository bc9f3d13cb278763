namespace WelnoRel.SAMS.Common
{
	/// <summary>
	/// The audited products; each value is the product's inprcode in the prdct table.
	/// </summary>
	public enum Products
	{
		Windows = 1,
		Oracle = 2,
		SQL = 3,
		Cisco = 4
	}
}
