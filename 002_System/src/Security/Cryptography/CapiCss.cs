/*
 * Two plain holders with public byte-array fields for DSA and RSA key components, plus an int
 * Counter on the DSA holder. Neither class has any logic or validation.
 */
namespace System.Security.Cryptography {
    using System;

    // DSA CSP objects blob structure
    internal class DSACspObject : Object
    {
        internal Byte[] P;
        internal Byte[] Q;
        internal Byte[] G;
        internal Byte[] Y;
        internal Byte[] J;
        internal Byte[] X;
        internal Byte[] Seed;
        internal int Counter;
    }

    // RSA CSP objects blob structure
    internal class RSACspObject : Object
    {
        internal Byte[] Exponent;
        internal Byte[] Modulus;
        internal Byte[] P;
        internal Byte[] Q;
        internal Byte[] DP;
        internal Byte[] DQ;
        internal Byte[] InverseQ;
        internal Byte[] D;
    }
}
