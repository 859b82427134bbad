/*
 * Computes the 11-character app hash that SMS Retriever messages must carry to reach this app. The
 * input is SHA-256 over the package name, a space and the first signing certificate's character
 * string; the digest is then truncated and Base64-encoded.
 */
using Android.Content.PM;
using Android.Util;
using Java.Security;
using Java.Util;
using CaltaZo.Mobile.Helpers;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace CaltaZo.Mobile.Droid.Services.Hashing
{
    public class HashService : IHashService
    {

        private const string HASH_TYPE = "SHA-256";
        private const int NUM_HASHED_BYTES = 9;
        private const int NUM_BASE64_CHAR = 11;

        public string GenerateHashKey()
        {
            Android.Content.Context context = Android.App.Application.Context;
            string signature = GetPackageSignature(context);
            string payload = context.PackageName + " " + signature;

            try 
            {
                MessageDigest md = MessageDigest.GetInstance(HASH_TYPE);
                md.Update(Encoding.UTF8.GetBytes(payload));
                byte[] hashSignature = md.Digest();
                // Nine bytes encode to exactly 12 Base64 characters without padding, and the
                // Substring step keeps the first 11.
                hashSignature = Arrays.CopyOfRange(hashSignature, 0, NUM_HASHED_BYTES);
                string hashKey = Android.Util.Base64.EncodeToString(hashSignature, Base64Flags.NoPadding | Base64Flags.NoWrap);
                hashKey = hashKey.Substring(0, NUM_BASE64_CHAR);
                return hashKey;
            } catch (NoSuchAlgorithmException)
            {
                // Returns null only when SHA-256 is unavailable; errors while reading the
                // signature happen before the try and propagate.
                return null;
            }
            
        }

        private static string GetPackageSignature(Android.Content.Context context)
        {
            PackageManager pm = context.PackageManager;

            IList<Android.Content.PM.Signature> signatures = pm.GetPackageInfo(context.PackageName, PackageInfoFlags.Signatures).Signatures;
            return signatures.First().ToCharsString();
        }
    }
}
