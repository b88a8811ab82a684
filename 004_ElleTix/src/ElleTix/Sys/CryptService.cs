/*
 * Encrypts strings with a symmetric cipher and builds salted hashes. CryptService derives a
 * 16-character key string from its stored passPhrase and key fields by comparing passphrase
 * characters with the input text. It hands that string to the three-argument Encrypt or Decrypt,
 * which turn it into a 32-byte key through PasswordDeriveBytes and run Rijndael in CBC mode with
 * Base64 text on the outside. The ref overloads wrap these calls and report exceptions as false.
 * Hash appends a salt to UTF-8 text, hashes the result and emits Base64 of the hash followed by
 * the salt; VerifyHash splits that layout by digest size and recomputes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.IO;
using System.Data;

namespace ElleTix.Sys
{
	/// <summary>
	/// 加解密
	/// </summary>
	public partial class CryptService
	{
		/// <summary>
		/// Sets the passphrase and 16-byte key that the one-argument derivation loops read; each
		/// new instance starts from these values.
		/// </summary>
		public CryptService()
		{
			passPhrase = "PASSPHRASE_PLACEHOLDER";
			key = new byte[16] { (byte)'P', (byte)'L', (byte)'A', (byte)'C', (byte)'E', (byte)'H', (byte)'O', (byte)'L', (byte)'D', (byte)'E', (byte)'R', (byte)'_', (byte)'K', (byte)'E', (byte)'Y', (byte)'_' };
		}

		#region 客复端服务端公用的解密算法

		/// <summary>
		/// 解密
		/// </summary>
		/// <param name="phrase"></param>
		/// <returns></returns>
		public string Decrypt(string phrase)
		{
			// passPhraseLen is taken before padding, so index i below cycles only over the
			// original passphrase length, even though the string itself is padded to 16
			// characters.
			int passPhraseLen = passPhrase.Length;
			int phraseLen = phrase.Length;
			byte[] keyData = new byte[16];

			//生成keydata
			for (int x = passPhraseLen; x < 16; x++)
				passPhrase += " ";

			int i = 0;
			int j = 0;
			while (true)
			{
				// When the passphrase character at i sorts above the text character at j, the key
				// byte in slot i is kept and that character is removed, so later characters shift
				// left; slots never chosen stay zero. The loop's only exit is the break once every
				// character is gone, and it shortens the passPhrase field itself rather than a
				// local copy.
				if (passPhrase[i] > phrase[j])
				{
					keyData[i] = key[i];
					passPhrase = passPhrase.Remove(i, 1);
				}
				i++;
				if (i == passPhraseLen) i = 0;
				j++;
				if (j == phraseLen) j = 0;
				if (passPhrase == "") break;
			}
			// Each byte becomes one char, zero bytes included, giving a 16-character string that
			// serves as the PasswordDeriveBytes password.
			string s = "";
			for (int x = 0; x < 16; x++)
				s += (char)keyData[x];
			// Passing null for key makes the IV come from the first 16 characters of phrase.
			return this.Decrypt(phrase, s, null);
		}
		private string passPhrase;
		private byte[] key;
		#endregion

		#region 客户端可以使用的加解密算法

		/// <summary>
		/// 加密
		/// </summary>
		/// <param name="Text">引用参数，加密之后的值</param>
		/// <returns>是否请求成功</returns>
		public bool Encrypt(ref string Text)
		{
			// Derives a key string the same way Decrypt(string) does, but compares against the
			// plaintext instead of the ciphertext.
			int passPhraseLen = passPhrase.Length;
			int phraseLen = Text.Length;
			byte[] keyData = new byte[16];
			for (int x = passPhraseLen; x < 16; x++) passPhrase += " ";

			int i = 0;
			int j = 0;
			while (true)
			{
				if (passPhrase[i] > Text[j])
				{
					keyData[i] = key[i];
					passPhrase = passPhrase.Remove(i, 1);
				}
				i++;
				if (i == passPhraseLen) i = 0;
				j++;
				if (j == phraseLen) j = 0;
				if (passPhrase == "") break;
			}
			string s = "";
			for (int x = 0; x < 16; x++) s += (char)keyData[x];

			try
			{
				// Any exception from encryption, such as text shorter than 16 characters for the
				// IV, becomes a false return; Text keeps its old value then, because the
				// assignment never completes.
				Text = this.Encrypt(Text, s, null);
				while (Text.IndexOf('%') >= 0) Text = this.Encrypt(Text, s, null);
				return true;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// 加密
		/// </summary>
		/// <param name="plainText">需要加密的值</param>
		/// <param name="passPhrase"></param>
		/// <param name="key"></param>
		/// <returns>加密之后的值</returns>
		public string Encrypt(string plainText, string passPhrase, byte[] key)
		{
			// 分别将置换值与需要加密的值转换为byte[]
			byte[] initVectorBytes = key ?? Encoding.UTF8.GetBytes(plainText.Substring(0, 16));
			// The IV also serves as the PasswordDeriveBytes salt, and GetBytes(32) yields a
			// 256-bit key. With a null key the IV is the UTF-8 form of the first 16 characters, so
			// plainText needs at least 16 characters, and they must encode to exactly 16 bytes, as
			// ASCII does, to match Rijndael's default 128-bit block.
			byte[] plainTextBytes = Encoding.UTF8.GetBytes(plainText);

			//通过置换值的byte[]生成一个PasswordDeriveBytes实例
			PasswordDeriveBytes password = new PasswordDeriveBytes(passPhrase, initVectorBytes);

			//通过password转出byte[]并传给另外一个byte[]
			byte[] keyBytes = password.GetBytes(32);

			//声明RijndaelManaged实例以用于生成密钥数据集
			RijndaelManaged symmetricKey = new RijndaelManaged();

			//设置模式CBC：密码块链接（CBC）模式，使用前一个分组的密文对明文分组进行加密。
			symmetricKey.Mode = CipherMode.CBC;

			//基于密钥和初始化向量创建RijndaelManaged对象的编码器接口。
			ICryptoTransform encryptor = symmetricKey.CreateEncryptor(keyBytes, initVectorBytes);

			//定义一个需要使用CryptoStream的MemoryStream。
			MemoryStream memoryStream = new MemoryStream();

			//定义一个构造加密Stream，并且指定模式为写（Write）
			CryptoStream cryptoStream = new CryptoStream(memoryStream, encryptor, CryptoStreamMode.Write);

			//执行加密的数组内容写入Stream
			cryptoStream.Write(plainTextBytes, 0, plainTextBytes.Length);

			//清空当前缓冲区的的s数据并且应用
			cryptoStream.FlushFinalBlock();

			//加密内容变量，并且把MemoryStream里面的数据放入这个变量中
			byte[] cipherTextBytes = memoryStream.ToArray();

			//释放使用过的资源
			memoryStream.Close();
			cryptoStream.Close();

			//Convert.ToBase64String将加密后的数据转换为等效的Base64编码。
			return Convert.ToBase64String(cipherTextBytes);
		}

		#endregion

		#region 客户端算法


		/// <summary>
		/// 解密
		/// </summary>
		/// <param name="plainText"></param>
		/// <param name="passPhrase"></param>
		/// <param name="key"></param>
		/// <returns></returns>
		public string Decrypt(string plainText, string passPhrase, byte[] key)
		{
			// 分别将置换值与需要加密的值转换为byte[]
			byte[] initVectorBytes = key ?? Encoding.UTF8.GetBytes(plainText.Substring(0, 16));

			//Convert.FromBase64String将字符串解码为字节数组
			byte[] plainTextBytes = Convert.FromBase64String(plainText);

			//通过置换值的byte[]生成一个PasswordDeriveBytes实例
			PasswordDeriveBytes password = new PasswordDeriveBytes(passPhrase, initVectorBytes);

			//通过password转出byte[]并传给另外一个byte[]
			byte[] keyBytes = password.GetBytes(32);

			//声明RijndaelManaged实例以用于生成密钥数据集
			RijndaelManaged symmetricKey = new RijndaelManaged();

			//设置模式CBC：密码块链接（CBC）模式，使用前一个分组的密文对明文分组进行加密。
			symmetricKey.Mode = CipherMode.CBC;

			//基于密钥和初始化向量创建RijndaelManaged对象的解码器接口。
			ICryptoTransform decryptor = symmetricKey.CreateDecryptor(keyBytes, initVectorBytes);

			//定义一个需要使用CryptoStream的MemoryStream。
			MemoryStream memoryStream = new MemoryStream(plainTextBytes);

			//定义一个构造解密Stream，并且指定模式为读（read）
			CryptoStream cryptoStream = new CryptoStream(memoryStream, decryptor, CryptoStreamMode.Read);

			//定义节点数组
			byte[] buffer = new byte[1024];

			//new一个与节点相同size的数组
			byte[] plainTextBytes1 = new byte[0];

			//new一个计数器
			int readBytes;

			// Reads the decrypted stream in 1024-byte chunks and grows plainTextBytes1 by exactly
			// the count read, so the result carries no unused buffer bytes; a read of 0 marks the
			// end.
			while (true)
			{
				try
				{
					//从当前流中读取字节块并将数据写入缓冲区。
					readBytes = cryptoStream.Read(buffer, 0, buffer.Length);

					// 将数组里面的内容赋给plainTextBytes1数组
					int plainTextBytesLength = plainTextBytes1.Length;
					// When readBytes is 0 the resize and copy change nothing, so the last pass
					// adds no bytes before the break.
					Array.Resize<byte>(ref plainTextBytes1, plainTextBytes1.Length + readBytes);
					Array.Copy(buffer, 0, plainTextBytes1, plainTextBytesLength, readBytes);

					if (readBytes == 0) break;
				}
				catch (Exception e)
				{
					string errorMessage = e.Message;
					// A read failure, such as invalid padding from a wrong key, returns null
					// instead of throwing, so callers must check for null.
					return null;
				}
			}
			//返回string
			string plaintext = string.Empty;
			//String.GetString根据 UTF8 将指定字节数组中的一个字节序列解码为一个字符串。
			plaintext = Encoding.UTF8.GetString(plainTextBytes1);

			// 释放使用过的资源
			memoryStream.Close();
			cryptoStream.Close();
			return plaintext;
		}

		#endregion

		#region 底层加密



		//decryption  解密

		/// <summary>
		/// 解密
		/// </summary>
		/// <param name="Text">引用类型，需解密的字符串</param>
		/// <returns></returns>
		public bool Decrypt(ref string Text)
		{
			try
			{
				// Only exceptions raised outside the read loop produce false, such as invalid
				// Base64, input shorter than 16 characters, or an IV of the wrong length. A failed
				// read still returns true, with Text set to null.
				Text = this.Decrypt(Text);
				return true;
			}
			catch
			{
				return false;
			}
		}

		#endregion

	}

	/// <summary>
	/// Defines a list of hash algorithms that can be used to generate hash value.
	/// </summary>
	public enum HASH_ALGORITHM
	{
		/// <summary>
		/// 160-bits hash value.
		/// </summary>
		SHA1,

		/// <summary>
		/// 256-bits hash value.
		/// </summary>
		SHA256,

		/// <summary>
		/// 384-bits hash value.
		/// </summary>
		SHA384,

		/// <summary>
		/// 512-bits hash value.
		/// </summary>
		SHA512,

		/// <summary>
		/// 128-bits hash value.
		/// </summary>
		MD5
	}

	/// <summary>
	/// 哈希加密
	/// </summary>
	public class Hash
	{
		/// <summary>
		/// 获取哈希
		/// </summary>
		/// <param name="plainText"></param>
		/// <param name="algorithm"></param>
		/// <param name="saltBytes"></param>
		/// <returns></returns>
		public static string ComputeHash(string plainText, HASH_ALGORITHM algorithm, byte[] saltBytes)
		{
			// 如果Salt为空，则生成一个随机数
			if (saltBytes == null)
			{

				// 最小salt大小以字节为单位。
				int minSaltSize = 4;

				// 最大salt大小以字节为单位。
				int maxSaltSize = 8;

				// 产生一个随机数
				Random random = new Random();
				// Random.Next excludes its upper bound, so salts are 4 to 7 bytes long;
				// GetNonZeroBytes then fills them with random non-zero values.
				int saltSize = random.Next(minSaltSize, maxSaltSize);
				saltBytes = new byte[saltSize];

				// 生成随机盐字节数组
				RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider();
				rng.GetNonZeroBytes(saltBytes);
			}

			// 分别将待加密值和随机数转换为byte[]
			byte[] plainTextBytes = Encoding.UTF8.GetBytes(plainText);

			// 新声明一个byte[]，长度为待加密值长度+随机值长度。
			byte[] plainTextBytesWithSalt = new byte[plainTextBytes.Length + saltBytes.Length];

			// 填充待加密值到新数组中
			for (int i = 0; i < plainTextBytes.Length; i++)
				plainTextBytesWithSalt[i] = plainTextBytes[i];

			// 查询置换空缺值，填充到plainTextBytesWithSalt[]
			for (int i = 0; i < saltBytes.Length; i++)
				plainTextBytesWithSalt[plainTextBytes.Length + i] = saltBytes[i];

			// 声明哈希算法接口。
			HashAlgorithm hash;
			// 根据传来的哈希算法参数，选择对应的哈希算法
			switch (algorithm)
			{
				// Any value other than the four SHA members, MD5 included, falls to the default
				// and hashes with MD5.
				case HASH_ALGORITHM.SHA1:
					hash = new SHA1Managed();
					break;
				case HASH_ALGORITHM.SHA256:
					hash = new SHA256Managed();
					break;
				case HASH_ALGORITHM.SHA384:
					hash = new SHA384Managed();
					break;
				case HASH_ALGORITHM.SHA512:
					hash = new SHA512Managed();
					break;
				default:
					hash = new MD5CryptoServiceProvider();
					break;
			}

			// 将加盐后的值放入哈希计算函数
			byte[] hashBytes = hash.ComputeHash(plainTextBytesWithSalt);

			//声明一个byte[]用来携带加密后的值
			byte[] hashWithSaltBytes = new byte[hashBytes.Length + saltBytes.Length];
			// 将加密值填充到新数组中
			for (int i = 0; i < hashBytes.Length; i++)
				hashWithSaltBytes[i] = hashBytes[i];

			// 将盐值填充到新数组的后面
			for (int i = 0; i < saltBytes.Length; i++)
				hashWithSaltBytes[hashBytes.Length + i] = saltBytes[i];

			//将结果添加到string传出去
			string hashValue = Convert.ToBase64String(hashWithSaltBytes);
			// Example: SHA256 with a 5-byte salt gives 32 + 5 = 37 bytes, which Base64 encodes as
			// 52 characters. VerifyHash depends on the hash coming first and the salt last.
			return hashValue;
		}

		/// <summary>
		/// 验证哈希
		/// </summary>
		/// <param name="plainText"></param>
		/// <param name="algorithm"></param>
		/// <param name="hashValue"></param>
		/// <returns></returns>
		public static bool VerifyHash(string plainText, HASH_ALGORITHM algorithm, string hashValue)
		{
			// Convert base64-encoded hash value into a byte array.
			byte[] hashWithSaltBytes = Convert.FromBase64String(hashValue);

			// We must know size of hash (without salt).
			int hashSizeInBits, hashSizeInBytes;

			// 选择相应的哈希算法
			switch (algorithm)
			{
				// These bit sizes must equal the digest lengths of the algorithms ComputeHash
				// picks, including its MD5 default, or the salt would be cut at the wrong offset.
				case HASH_ALGORITHM.SHA1:
					hashSizeInBits = 160;
					break;

				case HASH_ALGORITHM.SHA256:
					hashSizeInBits = 256;
					break;

				case HASH_ALGORITHM.SHA384:
					hashSizeInBits = 384;
					break;

				case HASH_ALGORITHM.SHA512:
					hashSizeInBits = 512;
					break;

				default:
					// Example: a SHA1 value that decodes to 27 bytes splits into a 20-byte hash
					// and a 7-byte salt. Those salt bytes go to ComputeHash, which skips random
					// generation because an empty array is not null, and the two Base64 strings
					// are then compared as whole text.
					hashSizeInBits = 128;
					break;
			}

			// size of hash is in bits, we need it in bytes.
			hashSizeInBytes = hashSizeInBits / 8;

			// 确保接收到的值长度不小于哈希长度
			if (hashWithSaltBytes.Length < hashSizeInBytes)
				return false;

			// 声明一条数组放置盐值
			byte[] saltBytes = new byte[hashWithSaltBytes.Length - hashSizeInBytes];

			// 查询空缺值，填充到saltBytes[]
			for (int i = 0; i < saltBytes.Length; i++)
				saltBytes[i] = hashWithSaltBytes[hashSizeInBytes + i];

			// 用ComputeHash来加密传入的string和saltBytes
			string expectedHashString = ComputeHash(plainText, algorithm, saltBytes);

			// 如果哈希值相等则返回true
			return (hashValue == expectedHashString);
		}
	}
}
