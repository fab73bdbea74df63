using Microsoft.VisualBasic.Devices;

namespace WattmeterGraph.My
{
    // Visual Basic の My.Computer にあたるもの
    internal static class MyProject
    {
        internal static readonly Computer Computer = new Computer();
    }
}
