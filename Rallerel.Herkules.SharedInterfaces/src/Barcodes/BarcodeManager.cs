/*
 * Computes and checks modulo-10 check digits for EAN and UPC numeric codes. IsBarcode picks a
 * candidate type by length alone (13, 8 or 12 characters) and lets that type's check delegate
 * decide. The Get methods compute a digit from a payload that lacks one. The Test methods drop the
 * last character, recompute it and compare the two as strings. The two schemes differ only in
 * where the alternating 3,1 weights are anchored.
 */
namespace Rallerel.Herkules.SharedInterfaces.Barcodes 
{
    public class BarcodeManager
    {
        #region Methods
        /// <summary>
        /// Returns false for null input, for any other length and on any exception, which the empty
        /// catch swallows. barcodeType is assigned only on success, so on failure the caller keeps
        /// whatever value it passed in.
        /// </summary>
        public static bool IsBarcode(string input, ref BarcodeType barcodeType)
        {
            bool returnValue=false ;
            try
            {
                if (input.Length == 13)
                    if (BarcodeTypen.EAN13.TestCheckSummMethod.Invoke(input))
                    {
                        returnValue = true;
                        barcodeType = BarcodeTypen.EAN13;
                    }                        
                if (input.Length == 8)
                    if (BarcodeTypen.EAN8.TestCheckSummMethod  (input))
                    {
                        returnValue = true;
                        barcodeType = BarcodeTypen.EAN8;
                    }                    
                if (input.Length == 12)
                    if (BarcodeTypen.UPCA.TestCheckSummMethod.Invoke(input))
                    {
                        returnValue = true;
                        barcodeType = BarcodeTypen.UPCA;
                    }                        
            }
            catch
            {
            }
            return  returnValue ;
        }
	
        public static int GetEANCheckSumm(string barcode)
        {
            return  int.Parse  ( GetModulo10CheckSumm(barcode));
        }

        public static string  GetModulo10CheckSumm(string barcode)
        {
            int result =0;
            int pos  = 0;
            // Weights run from the right, the last digit getting 3. Example "1234567":
            // 21+6+15+4+9+2+3 = 60, and 60 % 10 = 0, so the > 0 guard keeps the digit 0 rather
            // than 10. A non-digit character throws FormatException.
            for (int i=barcode.Length-1;i>=0;i--)
            {
                pos++;
                int temp = int.Parse(barcode.Substring(i,1));
                if (pos %2 ==0)
                    result+= temp ;
                else
                    result +=temp*3 ;
            }
            result = result % 10 ;
		    if (result > 0)
                result = 10 - result  ;
            return result .ToString ();
        }

        public static int GetUPCCheckSumm(string barcode)
        {
            return int.Parse(GetModulo10CheckSummUPC(barcode));
        }

        public static string GetModulo10CheckSummUPC(string barcode)
        {
            int result = 0;
            // Weights run from the left, position 1 getting 3. Example "03600029145":
            // 3*(0+6+0+2+1+5) + (3+0+0+9+4) = 58, giving a check digit of 2. For odd lengths this
            // equals the right-anchored result.
            for (int i = 0; i < barcode.Length ; i++)
            {
                int temp = int.Parse(barcode.Substring(i, 1));
                if ((i + 1) % 2 != 0)//Here we have odd sequence (1,3,5)
                    result += temp * 3;
                else
                    result += temp;//Here we have even sequence (2,4)
            }                        
            result = result % 10;
            if (result > 0)
                result = 10 - result;
            return result.ToString();
        }

        public static bool TestModulo10CheckSumm(string barcode)
        {
            bool returnValue =false ;
            string checkSum = GetModulo10CheckSumm(barcode.Substring (0,barcode.Length -1));
		    //Pr??fziffer ist an der Letzten Stelle 
		    if  (checkSum == barcode.Substring (barcode.Length -1,1)) 
                returnValue = true ;
		    return returnValue ;
        }

        public static bool TestModulo10CheckSummUPC(string barcode)
        {
            bool returnValue = false;
            string checkSum = GetModulo10CheckSummUPC(barcode.Substring(0, barcode.Length - 1));
            //Pr??fziffer ist an der Letzten Stelle 
            if (checkSum == barcode.Substring(barcode.Length - 1, 1))
                returnValue = true;
            return returnValue;
        }

       #endregion

    }
}
