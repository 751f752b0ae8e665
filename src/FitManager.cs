/*
 * Singleton that runs the Android fit step once, when its instance is built.
 */
using MG004.Common.Model;
using PRIDENO.Lib;
public class FitManager : Singleton<FitManager>
{
    public FitManager()
    {
        AndroidFit();
    }
    public void IphoneFit()
    {
    }
    public void AndroidFit()
    {
    }
}
