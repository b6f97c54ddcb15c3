/*
 * Encrypts a password with AES-CBC to Base64 and decrypts it again, rebuilding the key and IV from
 * the email on each call.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace PryEcommerce.SystemFramework
{
	public class MetsCrypDecryp
	{
		public static string EncryptarValorPassword( string email, string password )
		{
			using( Aes aes = Create( email ) )
			{
				return Convert.ToBase64String( aes.EncryptCbc( Encoding.UTF8.GetBytes( password ), aes.IV ) );
			}
		}

		public static string DeEncryptarValorPassword( string email, string encrypted )
		{
			using( Aes aes = Create( email ) )
			{
				return Encoding.UTF8.GetString( aes.DecryptCbc( Convert.FromBase64String( encrypted ), aes.IV ) );
			}
		}

		// key and IV derived from the email
		static Aes Create( string email )
		{
			Aes aes = Aes.Create();
			// SHA-256 gives a 32-byte AES-256 key and its MD5 a 16-byte IV, so one email always
			// yields the same key and IV.
			aes.Key = SHA256.HashData( Encoding.UTF8.GetBytes( email ) );
			aes.IV = MD5.HashData( aes.Key );
			return aes;
		}
	}
}
