namespace TelbeRen.ValiFrame.Base
{
    /// <summary>
    /// The product family a program belongs to; each has its own common settings file.
    /// </summary>
    public enum ProductGroupE
    {
        K0,
        K1
    }
}
