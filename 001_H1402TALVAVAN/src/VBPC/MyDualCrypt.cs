using System;
using System.IO;
using System.Text;
using System.Security.Cryptography;

using Telveria.Common.Crypto;

namespace Telveria.Common.Encoding
{
    /// <summary>
    /// Class to encode and decode byte array data
    /// </summary>
    public class MyDualCrypt
    {
        static MyDualCrypt instance = null;

        MyPPCrypt encoder;
        MyPPCrypt decoder;

        /////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// contructor
        /// </summary>
        public MyDualCrypt()
        {
        }//Constructor
        /////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// contructor. It uses the pkey to decode information.
        /// </summary>
        public MyDualCrypt(byte[] pkey)
        {
            this.Set(pkey);
        }//Constructor
        /////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// contructor. It uses the xDataIn to encode information.
        /// </summary>
        public MyDualCrypt(MyPPCrypt xDataIn)
        {
            this.Set(xDataIn);
        }//Constructor
        /////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// contructor. It uses the xDataIn to encode information and pkey to decode information.
        /// </summary>
        public MyDualCrypt(byte[] pkey, MyPPCrypt xDataIn)
        {
            this.Set(pkey);
            this.Set(xDataIn);
        }//Constructor
        /////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// returns the instance of this class
        /// </summary>
        public static MyDualCrypt GetInstance()
        {
            if (MyDualCrypt.instance == null)
                MyDualCrypt.instance = new MyDualCrypt();

            return MyDualCrypt.instance;
        }//GetInstance
        /////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// returns description
        /// </summary>
        public override string ToString()
        {
            string xDataOut = "None";
            if (this.KeySetupIn) xDataOut = this.encoder.ToString();

            string pkeyOut = "None";
            if (this.KeySetup) pkeyOut = this.decoder.PublicKey.Length.ToString() + " byte value";

            return "Encode: " + xDataOut + ", Decode: " + pkeyOut;

        }//ToString
        /////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// encodes the byte array to be encrypted
        /// </summary>
        public byte[] Encode(byte[] inputBuffer)
        {
            return (this.encoder.Encode(inputBuffer)); //return encoded version of stream
        }//Encode
        /////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// decodes the byte array to be decrypted
        /// </summary>
        public byte[] Decode(byte[] data)
        {
            return (this.decoder.Decode(data)); //return derypted data stream
        }//Decode
        /////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// sets the Public key to retrieve information from stream
        /// use for decoding within an application
        /// </summary>
        public void Set(byte[] pkey)
        {
            //Create new provider and load the public key
            this.decoder = new MyPPCrypt(); //gen decoder class
            this.decoder.PublicKey = pkey;
        }//Set
        /////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// sets the Ecnode PPCrypt class
        /// use for encoding within an application
        /// </summary>
        public void Set(MyPPCrypt xDataIn)
        {
            this.encoder = xDataIn; //setup encoder class
        }//Set
        /////////////////////////////////////////////////////////////////////////////////////
        /// <summary/>
        public byte[] PublicKey
        {
            get { return this.encoder.PublicKey; }
            set
            {
                this.encoder = new MyPPCrypt(false);
                this.encoder.PublicKey = value;
            }
        }//PublicKey
        /////////////////////////////////////////////////////////////////////////////////////
        /// <summary/>
        public bool KeySetupIn
        {
            get { return this.encoder != null; }
        }//KeySetupIn
        /////////////////////////////////////////////////////////////////////////////////////
        /// <summary/>
        public bool KeySetup
        {
            get { return this.decoder != null; }
        }//KeySetup
        /////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// class used for encoding and decoding information
        /// </summary>
        public class MyPPCrypt
        {
            const byte KeyVersion = 1;
            RSAParameters rsaParams;

            /////////////////////////////////////////////////////////////////////////////////////
            /// <summary/>
            public MyPPCrypt() { this.GenerateKey(true); }
            /////////////////////////////////////////////////////////////////////////////////////
            /// <summary/>
            public MyPPCrypt(bool generate) { this.GenerateKey(generate); }
            /////////////////////////////////////////////////////////////////////////////////////
            /// <summary>
            /// returns description
            /// </summary>
            public override string ToString()
            {
                string xDataOut = "None";
                if (this.PublicKey != null) xDataOut = this.PublicKey.Length.ToString() + " byte value";
                return "Key: " + xDataOut;
            }//ToString
            /////////////////////////////////////////////////////////////////////////////////////
            /// <summary/>
            public void GenerateKey(bool generate)
            {
                if (generate == true)
                {
                    RSACryptoServiceProvider rsa = new RSACryptoServiceProvider(512);
                    this.rsaParams = rsa.ExportParameters(true);
                }
                else this.rsaParams.Exponent = null;
            }//GenerateKey
            /////////////////////////////////////////////////////////////////////////////////////
            /// <summary/>
            public byte[] PublicKey
            {
                get //used for exchange of key 
                {
                    byte[] publicKey = null;
                    
                    if (this.rsaParams.Exponent != null) //only store the PublicKey in the RSAParameters
                    {
                        using (ASNKeyInfo keyInfo = new ASNKeyInfo(this.rsaParams))
                        {
                            publicKey = new byte[keyInfo.Modulus.Length + keyInfo.Exponent.Length];
                            Array.Copy(keyInfo.Modulus, 0, publicKey, 0, keyInfo.Modulus.Length);
                            Array.Copy(keyInfo.Exponent, 0, publicKey, keyInfo.Modulus.Length, keyInfo.Exponent.Length);
                        }
                    }

                    return publicKey;
                }//get
                set //recieve key from encoder and generate  
                {
                    using (ASNKeyInfo keyInfo = new ASNKeyInfo())
                    {
                        this.rsaParams.Modulus = new byte[value.Length - keyInfo.Exponent.Length];
                        this.rsaParams.Exponent = new byte[keyInfo.Exponent.Length];
                        Array.Copy(value, 0, this.rsaParams.Modulus, 0, value.Length - keyInfo.Exponent.Length);
                        Array.Copy(value, value.Length - keyInfo.Exponent.Length, this.rsaParams.Exponent, 0, keyInfo.Exponent.Length);
                    }
                }//set
            }//PublicKey
            /////////////////////////////////////////////////////////////////////////////////////
            /// <summary/>
            public byte[] Encode(byte[] inputBuffer)
            {
                //Create sizeable MemoryStream to store output
                MemoryStream memStream = new MemoryStream(inputBuffer.Length * 4);

                //load the Stream with a length, content and then write to memory
                BinaryWriter writer = new BinaryWriter(memStream, System.Text.Encoding.Unicode);
                writer.Write(BitConverter.GetBytes(inputBuffer.Length));
                writer.Write(inputBuffer);

                //Create new provider and load the public key
                RSACryptoServiceProvider rsa = new RSACryptoServiceProvider();
                rsa.ImportParameters(this.rsaParams);


                //Retrieve the array from the stream and free memory
                byte[] outputBuffer = memStream.ToArray();
                writer.Close(); memStream.Dispose();

                //Calculate this data using the RSA provider and free buffer
                outputBuffer = rsa.Encrypt(outputBuffer, false); //create a encrypted buffer
                return outputBuffer; //return encoded version of stream
            }//Encode
            /////////////////////////////////////////////////////////////////////////////////////
            /// <summary/>
            public byte[] Decode(byte[] data)
            {
                try
                {
                    //Create new provider and load the public key
                    RSACryptoServiceProvider rsa = new RSACryptoServiceProvider();
                    rsa.ImportParameters(this.rsaParams);

                    //RSA DECRYPT the memory array
                    byte[] decryptBuffer = rsa.Decrypt(data, false);

                    //Create a memory stream object for this procedure
                    MemoryStream memStream = new MemoryStream(decryptBuffer);

                    //Read the stream into the Memory
                    BinaryReader reader = new BinaryReader(memStream, System.Text.Encoding.Unicode);

                    //Instant this class
                    memStream.Position = 0;

                    //Retrieve the Size of the array to be sent
                    int length = BitConverter.ToInt32(reader.ReadBytes(BitConverter.GetBytes(0).Length), 0);

                    //Create a new buffer with the correct size
                    byte[] dataBuffer = new Byte[length];

                    //Store the array from the Stream
                    dataBuffer = reader.ReadBytes(length);

                    reader.Close(); memStream.Dispose();

                    return dataBuffer; //return derypted data stream

                }
                catch
                {
                    return null;
                }
            }//decode
            /////////////////////////////////////////////////////////////////////////////////////
        }
        /////////////////////////////////////////////////////////////////////////////////////
    }
}
