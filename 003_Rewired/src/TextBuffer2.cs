/// <summary>
/// Keeps one string in the auto-property Content and exposes it through many interchangeable
/// methods: each ReadValue method returns Content unchanged and each WriteValue method replaces it.
/// The numbers in the names pick no separate storage. Calls may come in any order, and a read sees
/// whatever the latest write through any WriteValue method stored. Before any write a read returns
/// null, the default for a string auto-property.
/// </summary>
public class TextBuffer2 {
	/// <summary>
	/// Overwrites Content with no merge or check; for example WriteValue01("a") then
	/// WriteValue15("b") leaves ReadValue02 returning "b".
	/// </summary>
	public void WriteValue01(string value) { Content = value; }
	public string ReadValue02() { return Content; }
	public string ReadValue03() { return Content; }
	public void WriteValue04(string value) { Content = value; }
	public string ReadValue05() { return Content; }
	public void WriteValue06(string value) { Content = value; }
	/// <summary>
	/// The class's only state; reading or setting Content directly gives the same result as any
	/// ReadValue or WriteValue method.
	/// </summary>
	public string Content { get; set; }
	public string ReadValue08() { return Content; }
	public void WriteValue09(string value) { Content = value; }
	public string ReadValue10() { return Content; }
	public string ReadValue11() { return Content; }
	public string ReadValue12() { return Content; }
	public string ReadValue13() { return Content; }
	public string ReadValue14() { return Content; }
	public void WriteValue15(string value) { Content = value; }
	public void WriteValue16(string value) { Content = value; }
	public void WriteValue17(string value) { Content = value; }
	public string ReadValue18() { return Content; }
	public string ReadValue19() { return Content; }
	public void WriteValue20(string value) { Content = value; }
	public string ReadValue21() { return Content; }
	public void WriteValue22(string value) { Content = value; }
	public string ReadValue23() { return Content; }
	public void WriteValue24(string value) { Content = value; }
	public void WriteValue25(string value) { Content = value; }
	public string ReadValue26() { return Content; }
	public string ReadValue27() { return Content; }
	public void WriteValue28(string value) { Content = value; }
	public void WriteValue29(string value) { Content = value; }
	public void WriteValue30(string value) { Content = value; }
	/// <summary>
	/// Reading leaves Content unchanged, so repeated reads through any ReadValue method agree until
	/// the next write.
	/// </summary>
	public string ReadValue31() { return Content; }
	public void WriteValue32(string value) { Content = value; }
	public string ReadValue33() { return Content; }
	public string ReadValue34() { return Content; }
	public void WriteValue35(string value) { Content = value; }
	public string ReadValue36() { return Content; }
	public void WriteValue37(string value) { Content = value; }
	public string ReadValue38() { return Content; }
	public string ReadValue39() { return Content; }
	public string ReadValue40() { return Content; }
	public string ReadValue41() { return Content; }
	public void WriteValue42(string value) { Content = value; }
	public string ReadValue43() { return Content; }
	public string ReadValue44() { return Content; }
	public void WriteValue45(string value) { Content = value; }
	public string ReadValue46() { return Content; }
	public string ReadValue47() { return Content; }
	public void WriteValue48(string value) { Content = value; }
	public string ReadValue49() { return Content; }
	public void WriteValue50(string value) { Content = value; }
	public string ReadValue51() { return Content; }
	public void WriteValue52(string value) { Content = value; }
	public string ReadValue53() { return Content; }
	public void WriteValue54(string value) { Content = value; }
	public string ReadValue55() { return Content; }
	public void WriteValue56(string value) { Content = value; }
	public void WriteValue57(string value) { Content = value; }
	public void WriteValue58(string value) { Content = value; }
	public void WriteValue59(string value) { Content = value; }
	public string ReadValue60() { return Content; }
	public void WriteValue61(string value) { Content = value; }
	public void WriteValue62(string value) { Content = value; }
	public void WriteValue63(string value) { Content = value; }
	public string ReadValue64() { return Content; }
	/// <summary>
	/// Stores null or an empty string exactly as given, so later reads return that value unchanged.
	/// </summary>
	public void WriteValue65(string value) { Content = value; }
}
