/*
 * Splits license key handling into a decoder, an encoder that extends it and so can also decode,
 * and a manager that hands out both. The decoder takes a key template, holds a Parameter
 * hashtable, decodes, deformats and checks keys. The encoder adds key generation and block
 * formatting with optional block checksums. The manager is configured with Type objects, not
 * instances.
 */
using System;
using System.Collections;

namespace Rallerel.Herkules.SharedInterfaces.License
{
    public interface IKeyDecoder
    {
        void SetTemplate(String keyTemplate);
        Hashtable Parameter { get;}
        void DecodeKey(String key);
        int TestCheckSums(String key);
        String DeformatKey(String Key, bool hasBlockCheckSums);
        int CalcKeyCheckSumm();
    }

    public interface IKeyEncoder:IKeyDecoder
    {
        String GenerateKey(int keyId);
        String FormatKey(String key, int blockLength, bool generateBlockCheckSum);        
    }

    public interface IKeyManager
    {
        IKeyDecoder GetDecoder();
        void SetDecoderClass(Type decoderClass);
        
        IKeyEncoder GetEncoder();
        void SetEncoderClass(Type encoderClass);
    }
}
