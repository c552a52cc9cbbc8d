using System;

namespace Rallerel.Herkules.SharedInterfaces.Barcodes
{
    /// <summary>
    /// A barcode symbology with the method that tests its check digit.
    /// </summary>
    public class BarcodeType
    {
        private string _name;
        private Func<string, bool> _testCheckSummMethod;

        public BarcodeType(string name, Func<string, bool> testCheckSummMethod)
        {
            _name = name;
            _testCheckSummMethod = testCheckSummMethod;
        }

        public string Name { get { return _name; } }

        /// <summary>Returns true when the last digit of the code is its check digit.</summary>
        public Func<string, bool> TestCheckSummMethod { get { return _testCheckSummMethod; } }

        public override string ToString()
        {
            return _name;
        }
    }

    /// <summary>
    /// The known barcode types.
    /// </summary>
    public static class BarcodeTypen
    {
        public static readonly BarcodeType EAN13 = new BarcodeType("EAN13", BarcodeManager.TestModulo10CheckSumm);
        public static readonly BarcodeType EAN8 = new BarcodeType("EAN8", BarcodeManager.TestModulo10CheckSumm);
        public static readonly BarcodeType UPCA = new BarcodeType("UPCA", BarcodeManager.TestModulo10CheckSummUPC);
    }
}
