/// <summary>
/// Keeps one text value in the public Title property, and every Set method writes it while every
/// Get method reads it back, so all the names share a single slot. The last write wins whichever
/// name was used: SetAlpha("a") followed by SetBeta("b") makes GetAlpha return "b".
/// </summary>
public class TextHolder
{
    /// <summary>
    /// The value is stored as given with no checks, so null or an empty string is kept as is.
    /// </summary>
    public void SetAlpha(string value) { Title = value; }

    public void SetBeta(string value) { Title = value; }

    public void SetGamma(string value) { Title = value; }

    public string GetAlpha() { return Title; }

    public string GetBeta() { return Title; }

    public string GetGamma() { return Title; }

    public string GetDelta() { return Title; }

    public void SetDelta(string value) { Title = value; }

    public void SetEpsilon(string value) { Title = value; }

    public string GetEpsilon() { return Title; }

    public void SetZeta(string value) { Title = value; }

    public string GetZeta() { return Title; }

    public string GetEta() { return Title; }

    public void SetEta(string value) { Title = value; }

    public void SetTheta(string value) { Title = value; }

    public void SetIota(string value) { Title = value; }

    /// <summary>
    /// This is an auto-property with no initializer, so every getter returns null until something
    /// is written.
    /// </summary>
    public string Title { get; set; }

    public string GetTheta() { return Title; }

    public void SetKappa(string value) { Title = value; }

    public string GetIota() { return Title; }

    public void SetLambda(string value) { Title = value; }

    public string GetKappa() { return Title; }

    public void SetMu(string value) { Title = value; }

    public string GetLambda() { return Title; }

    public void SetNu(string value) { Title = value; }

    public void SetXi(string value) { Title = value; }

    public void SetOmicron(string value) { Title = value; }

    public string GetMu() { return Title; }

    /// <summary>
    /// Like each getter, this reads the shared Title and not a value of its own.
    /// </summary>
    public string GetNu() { return Title; }
}
