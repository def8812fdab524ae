/*
 * Reads a receiver export file into raw lists. ReadFile skips a file header, then loops until the
 * stream ends over records, each a FieldHead with an id and a byte size. Remote, channel and
 * extended channel records are parsed by their own Read methods, text records are decoded as
 * strings, and unknown ids are skipped by their size. IsReadedFile reports whether the last
 * ReadFile finished without an exception, and the remote importer reads the lists only when it is
 * true.
 */
using System; 
using System.Collections.Generic;
using System.Text;
using System.IO;
using RENLABEX.CloudFlex.Backend.MaxReceiver.Import.FileContents;

namespace RENLABEX.CloudFlex.Backend.MaxReceiver.Import
{
    public class AbstractImportFromMaxReciverProvider
    {
        /// <summary>
        /// Reset to false at the start of each ReadFile and set to true only after the whole file
        /// has been parsed.
        /// </summary>
        private bool _isReadedFile;

        // Dane pilotów
        public List<FileContents.Remote> RemotesRawData { get; set; }
        // Dane wyjść radia
        public List<FileContents.Channel> ChannelsRawData { get; set; }
        public List<FileContents.ChannelMax> ChannelsMaxRawData { get; set; }
        // Opisy pilotów
        public List<string> DescriptionsRawData { get; set; }
        // Opisy wyjść radia
        public List<string> ChannelsDescriptionsRawData { get; set; }
        // Nazwa radia
        public string ReceiverIdentificatorRawData { get; set; }

        public bool IsReadedFile
        {
            get { return _isReadedFile; }
        }

        /// <summary>
        /// The lists start empty and ReadFile never clears them, so a second read appends to the
        /// results of the first.
        /// </summary>
        public AbstractImportFromMaxReciverProvider()
        {
            RemotesRawData = new List<FileContents.Remote>();
            ChannelsRawData = new List<FileContents.Channel>();
            ChannelsMaxRawData = new List<FileContents.ChannelMax>();
            DescriptionsRawData = new List<string>();
            ChannelsDescriptionsRawData = new List<string>();
            ReceiverIdentificatorRawData = "";
        }

        public bool ReadFile(string filePath, bool displayInfo = false)
        {
            _isReadedFile = false;
            // A missing file returns false without throwing.
            if (File.Exists(filePath))
            {
                BinaryReader bin = null;
                try
                {
                    // The file is opened for reading only and closed on both paths.
                    bin = new BinaryReader(File.OpenRead(filePath));

                    FileContents.FileHead.ReadFileHead(ref bin);

                    while (bin.BaseStream.Position < bin.BaseStream.Length)
                    {
                        FileContents.FieldHead head = new FieldHead();
                        head.Read(ref bin);

                        switch (head.Id)
                        {
                            // These record types parse their own nested fields and do not use
                            // head.Size, so their layout must match exactly or every following
                            // record is read misaligned.
                            case FieldHeaders.Remote:
                                FileContents.Remote remoteController = new Remote();
                                remoteController.Read(ref bin);
                                RemotesRawData.Add(remoteController);
                                break;
                            case FieldHeaders.Channel:
                                FileContents.Channel channel = new Channel();
                                channel.Read(ref bin);
                                ChannelsRawData.Add(channel);
                                break;
                            case FieldHeaders.ChannelMax:
                                FileContents.ChannelMax maxChannel = new ChannelMax();
                                maxChannel.Read(ref bin);
                                ChannelsMaxRawData.Add(maxChannel);
                                break;
                            case FieldHeaders.ChannelDescription:
                                // Encoding.Default depends on the runtime: UTF-8 on .NET Core, and
                                // the system ANSI code page on .NET Framework.
                                ChannelsDescriptionsRawData.Add(Encoding.Default.GetString(bin.ReadBytes((int)head.Size)));
                                break;
                            case FieldHeaders.Name:
                                // A later name record overwrites an earlier one.
                                ReceiverIdentificatorRawData = Encoding.Default.GetString(bin.ReadBytes((int)head.Size));
                                break;
                            case FieldHeaders.Description:
                                DescriptionsRawData.Add(Encoding.Default.GetString(bin.ReadBytes((int)head.Size)));
                                break;
                            default:
                                bin.ReadBytes((int)head.Size);
                                break;
                        }
                    }

                    bin.Close();

                    if (displayInfo)
                    {
                        for (int i = 0; i < RemotesRawData.Count; i++)
                        {
                            if (RemotesRawData[i].SerialNumber > 0)
                            {
                                // Descriptions are paired with remotes by list index; if there are
                                // fewer descriptions, the exception ends the read as a failure.
                                Console.WriteLine("Numer seryjny:" + RemotesRawData[i].SerialNumber.ToString() + " Blokada kopiowania:" + RemotesRawData[i].CopyBlockade.ToString() +" Powiązania:" + RemotesRawData[i].GetButtonChannelsInfo()+ " Opis:"+DescriptionsRawData[i]);
                            }
                        }
                    }

                    _isReadedFile = true;
                }
                catch (Exception)
                {
                    if (bin != null)
                        bin.Close();
                    _isReadedFile = false;
                }
                
            }

            return IsReadedFile;
        }
    }
}
