/*
 * Parses one remote record into its number, serial, counter, button-to-channel mask and copy lock;
 * each nested value after the number is preceded by a field head.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace RENLABEX.CloudFlex.Backend.MaxReceiver.Import.FileContents
{
    public class Remote
    {
        // Internal MAX control - controller position
        public uint Number { get; set; }

        // Serial number
        public uint SerialNumber { get; set; }
        public ushort Counter { get; set; }
        public ushort ButtonsChannelsMask { get; set; }
        public byte CopyBlockadeByte { get; set; }
        public bool CopyBlockade { get; set; }
        public bool IsAlien { get; set; }
       
        public byte[] FullSerialNumberField { get; set; }

        public int[] ButtonsChannels { get; set; }

        public Remote()
        {
            ButtonsChannels = new int[4];
        }

        public string GetButtonChannelsInfo()
        {
            string output = "";
            for (int i = 0; i < 4; i++)
            {
                // Takes nibble i of the mask, lowest nibble first; mask 0x3021 gives "[0]=1,
                // [1]=2, [2]=0, [3]=3".
                int button = (ButtonsChannelsMask >> (4 * i)) & 0x0F;
                output += "["+i.ToString()+"]="+ button.ToString();
                if (i < 3)
                {
                    output += ", ";
                }
            }

            return output;
        }

        public void Read(ref BinaryReader reader)
        {
            Number = reader.ReadUInt32Safe();

            FieldHead head = FieldHead.ReadFieldHead(ref reader);

            try
            {
                // The bytes are consumed before decoding, so a failure below still leaves the
                // reader at the next field head.
                FullSerialNumberField = reader.ReadBytes((int)head.Size);
                BitArray ba = new BitArray(FullSerialNumberField);

                // Bit 30 flags the remote as alien, and bits 28 to 31 are cleared so the serial
                // keeps only the lower 28 bits. Example: bytes 01 00 00 40 give IsAlien true and
                // serial 1.
                IsAlien = ba[30];
                ba[28] = false;
                ba[29] = false;
                ba[30] = false;
                ba[31] = false;

                SerialNumber = (uint)GetIntFromBitArray(ba);
            }
            catch (Exception)
            {
                SerialNumber = 0;
            }
            

            FieldHead.ReadFieldHead(ref reader);

            Counter = reader.ReadUInt16Safe();


            FieldHead.ReadFieldHead(ref reader);

            ButtonsChannelsMask = reader.ReadUInt16Safe();

          
            FieldHead.ReadFieldHead(ref reader);

            CopyBlockadeByte = reader.ReadByteSafe();

            CopyBlockade = Convert.ToBoolean(CopyBlockadeByte);

          

            for (int i = 0; i < 4; i++)
            {
                ButtonsChannels[i] = (ButtonsChannelsMask >> (4 * i)) & 0x0F;
            }
        }

        private int GetIntFromBitArray(BitArray bitArray)
        {
            if (bitArray.Length > 32)
                throw new ArgumentException("Argument length shall be at most 32 bits.");

            int[] array = new int[1];
            bitArray.CopyTo(array, 0);
            return array[0];
        }
    }
}
