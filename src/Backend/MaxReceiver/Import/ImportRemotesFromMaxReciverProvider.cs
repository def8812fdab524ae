/*
 * Converts the raw remote records of a file loaded by ReadFile into Standard433 controller models.
 * GetRemotes keeps records with a nonzero serial and drops alien ones unless asked. It pairs each
 * record with the description at the same index and builds four buttons whose channels come from
 * the per-button nibbles. It returns an empty list if the last read failed.
 */
using System;
using System.Collections.Generic;
using RENLABEX.CloudFlex.Models;
using RENLABEX.CloudFlex.Models.Receivers;
using RENLABEX.CloudFlex.Models.Receivers.Controllers;

namespace RENLABEX.CloudFlex.Backend.MaxReceiver.Import
{
    public class ImportRemotesFromMaxReciverProvider : AbstractImportFromMaxReciverProvider
    {
        // Pobiera numery seryjne, pozycję, opisy pilotów, blokadę tworzenia kopii,
        public List<Standard433> GetRemotes(bool includeAlienControllers = false)
        {
            if (IsReadedFile)
            {
                List<Standard433> outputList = new List<Standard433>();

                for (int i = 0; i < RemotesRawData.Count; i++)
                {
                    if (RemotesRawData[i].SerialNumber > 0)
                    {
                        // Alien remotes pass only when includeAlienControllers is true.
                        if (!RemotesRawData[i].IsAlien || (RemotesRawData[i].IsAlien & includeAlienControllers))
                        {
                            Standard433 remoteController = new Standard433()
                            {
                                Buttons = new List<ReceiverControllerButton>(),
                                Description = DescriptionsRawData[i],
                                SerialNumber = RemotesRawData[i].SerialNumber.ToString(),
                                OsVersion = ControllerOsVersion.CloudFlex,
                                HasRemoteAddLock = RemotesRawData[i].CopyBlockade
                            };

                            try
                            {
                                // Convert.ToInt32 throws OverflowException for numbers above
                                // int.MaxValue; the list index is then used as the position
                                // instead.
                                remoteController.Position = Convert.ToInt32(RemotesRawData[i].Number);
                            }
                            catch
                            {
                                remoteController.Position = i;
                            }

                            // Buttons are numbered 1 to 4, matching ButtonsChannels indexes 0 to
                            // 3.
                            for (int buttonNr = 0; buttonNr < 4; buttonNr++)
                            {
                                ReceiverControllerButton buttonController = new ReceiverControllerButton()
                                {
                                    Channels = this.MaskIntsToChannels(RemotesRawData[i].ButtonsChannels[buttonNr]),
                                    Number = buttonNr + 1
                                };

                                remoteController.Buttons.Add(buttonController);
                            }

                            outputList.Add(remoteController);
                        }
                    }
                }
                return outputList;
            }
            else
            {
                return new List<Standard433>();
            }
        }

        /// <summary>
        /// Each set bit k, tested from 1 up to 256, becomes channel k+1 in ascending order; mask 5
        /// gives channels 1 and 3. Values from ButtonsChannels are nibbles, so only channels 1 to 4
        /// appear, and a negative mask gives no channels.
        /// </summary>
        private List<ReceiverChannel> MaskIntsToChannels(int mask)
        {
            List<ReceiverChannel> outputList = new List<ReceiverChannel>();
            List<int> pos = new List<int>();
            if (mask < 0)
            {
                mask = 0;
            }

            int position = 1;

            for (int i = 1; i <= 256; i *= 2)
            {
                if ((mask & i) != 0)
                {
                    pos.Add(position);
                }
                position++;
            }

            foreach (int p in pos)
            {
                outputList.Add(new ReceiverChannel()
                {
                    Number = p
                });
            }

            return outputList;
        }
    }
}
