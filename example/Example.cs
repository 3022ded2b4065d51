/*
 * Encrypts args[0] with key args[1], IV args[2]; prints ciphertext and decryption.
 */
#:project ../src
using System;
using SolvaNo;

ISolvaNoAES256 aes256 = new SolvaNoAES256();
string encrypted = aes256.Encrypt(args[0], args[1], args[2]);
Console.WriteLine(encrypted);
Console.WriteLine(aes256.Decrypt(encrypted, args[1], args[2]));
