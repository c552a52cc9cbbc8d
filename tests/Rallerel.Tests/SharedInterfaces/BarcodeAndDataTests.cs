/*
 * Exercises shared-interface helpers: barcode recognition and check digits in BarcodeManager, XML
 * round trips through ObjectSerializer and XmlSerializableOptionValue, DongleData parsing and
 * formatting, and string encryption with a key. The barcode theories show that IsBarcode sets its
 * ref type only when a code is accepted; the other facts compare each output with fixed expected
 * values.
 */
using System;
using Rallerel.Herkules.SharedInterfaces.Barcodes;
using Rallerel.Herkules.SharedInterfaces.Dongle;
using Rallerel.Herkules.SharedInterfaces.Misc;
using Rallerel.Herkules.SharedInterfaces.Options;
using Xunit;

namespace Rallerel.Tests.SharedInterfaces
{
    public class BarcodeAndDataTests
    {
        [Theory]
        [InlineData("4006381333931", "EAN13")]
        [InlineData("96385074", "EAN8")]
        [InlineData("036000291452", "UPCA")]
        [InlineData("4000000000006", "EAN13")] // weighted sum is a multiple of 10: check digit 0
        public void IsBarcode_AcceptsValidCheckDigit(string code, string typeName)
        {
            BarcodeType type = null;
            // type starts as null and is filled on success; in this data 13 digits map to EAN13, 8
            // to EAN8 and 12 to UPCA.
            Assert.True(BarcodeManager.IsBarcode(code, ref type));
            Assert.Equal(typeName, type.Name);
        }

        [Theory]
        [InlineData("4006381333932")]
        [InlineData("96385075")]
        [InlineData("036000291453")]
        [InlineData("40063813339A1")]
        [InlineData("12345")]
        public void IsBarcode_RefusesWrongDigitAndLeavesTypeAlone(string code)
        {
            // Presetting EAN8 shows that a wrong final digit, a letter or a five-digit code leaves
            // the caller's value untouched.
            BarcodeType type = BarcodeTypen.EAN8;
            Assert.False(BarcodeManager.IsBarcode(code, ref type));
            Assert.Same(BarcodeTypen.EAN8, type);
        }

        [Fact]
        public void CheckDigits_AreComputedFromTheDataDigits()
        {
            // With EAN weights 1 and 3 from the left, 400638133393 sums to 89, so the check digit
            // is 10 − 9 = 1; with UPC weights 3 and 1, 03600029145 sums to 58, giving 2.
            Assert.Equal(1, BarcodeManager.GetEANCheckSumm("400638133393"));
            Assert.Equal(2, BarcodeManager.GetUPCCheckSumm("03600029145"));
        }

        /// <summary>
        /// Plain type with one text and one number field for the serializer tests.
        /// </summary>
        public class Artikel
        {
            public string Bezeichnung;
            public int Menge;
        }

        [Fact]
        public void ObjectSerializer_RoundTrip()
        {
            // The text holds < and &, so the round trip checks that markup characters are escaped
            // and restored; the next line does the same for non-ASCII text.
            string xml = ObjectSerializer.Serialize<Artikel>(new Artikel { Bezeichnung = "Buch <A&B>", Menge = 3 });
            Artikel back = ObjectSerializer.DeSerialize<Artikel>(xml);
            Assert.Equal("Buch <A&B>", back.Bezeichnung);
            Assert.Equal(3, back.Menge);
            Assert.Equal("Bücher", ObjectSerializer.DeSerialize<Artikel>(ObjectSerializer.Serialize<Artikel>(new Artikel { Bezeichnung = "Bücher" })).Bezeichnung);
            // Malformed XML yields null instead of an exception.
            Assert.Null(ObjectSerializer.DeSerialize<Artikel>("<kein xml"));

            XmlSerializableOptionValue<Artikel> option = new XmlSerializableOptionValue<Artikel>();
            option.Value = new Artikel { Bezeichnung = "Heft", Menge = 2 };
            Assert.Equal("Heft", XmlSerializableOptionValue<Artikel>.DeSerialize(option.Serialize()).Value.Bezeichnung);
        }

        [Fact]
        public void DongleData_ParseAndFormat()
        {
            // The spaces around the serial number and its leading zeros are dropped, so ToString
            // gives the normalized Master;123;7;, which parses back to itself.
            DongleData data = DongleData.Parse("Master; 00123 ;7;");
            Assert.Equal(DongleType.Master, data.DongleType);
            Assert.Equal("123", data.SerialNumber);
            Assert.Equal(7, data.InternalProgrammID);
            Assert.Equal("Master;123;7;", data.ToString());
            Assert.Equal(data.ToString(), DongleData.Parse(data.ToString()).ToString());

            // Too few fields or an unknown type name make Parse throw exactly System.Exception,
            // since Assert.Throws does not accept subclasses.
            Assert.Throws<Exception>(() => DongleData.Parse("Master;123"));
            Assert.Throws<Exception>(() => DongleData.Parse("Unbekannt;123;7;"));
        }

        [Fact]
        public void Encryption_IsDeterministicAndReversible()
        {
            // The same input and key give the same ciphertext, and Decrypt with that key restores
            // the original text.
            string secret = Herkules.SharedInterfaces.Encryption.Encryption.Encrypt("geheim", "<KEY>");
            Assert.NotEqual("geheim", secret);
            Assert.Equal(secret, Herkules.SharedInterfaces.Encryption.Encryption.Encrypt("geheim", "<KEY>"));
            Assert.Equal("geheim", Herkules.SharedInterfaces.Encryption.Encryption.Decrypt(secret, "<KEY>"));
        }
    }
}
