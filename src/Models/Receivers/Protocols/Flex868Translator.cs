using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Web;
using RENLABEX.CloudFlex.Helpers;
using RENLABEX.CloudFlex.Models.Receivers.Bootloader;
using RENLABEX.CloudFlex.Models.Receivers.Controllers;
using RENLABEX.CloudFlex.Models.Receivers.Events;
using RENLABEX.CloudFlex.Models.Receivers.Schedules;
using System.Text;

namespace RENLABEX.CloudFlex.Models.Receivers.Protocols
{
    /// <summary>
    /// Представляет собой транслятор коммуникационного протокола для приемника Flex 868.
    /// </summary>
    public class Flex868Translator : ICommunicationProtocolTranslator
    {
        
        /// <summary>
        /// Получает наименование коммуникационного протокола.
        /// </summary>
        public string ProtocolName { get { return "Flex868"; } }

        /// <summary>
        /// Получает версию коммуникационного протокола.
        /// </summary>
        public Version ProtocolVersion { get { return new Version(3, 10); } }

        /// <summary>
        /// Получает строку-разделитель комманд коммуникационного протокола.
        /// </summary>
        public string ProtocolCommandDelimiter { get { return ((char)4).ToString(); } }

        /// <summary>
        /// Получает размер страницы памяти в байтах, которая записывается или считывается за 1 сообщение в режиме Bootloader для данного протокола.
        /// </summary>
        public int BootloaderCodeBlockSize { get { return 256; } }

        #region Константы и внутренние свойства

        /// <summary>
        /// Экранизирует строки, как этого требует протокол.
        /// </summary>
        /// <param name="str">Строка для экранизации.</param>
        /// <returns>Экранированная строка.</returns>
        private string EscapeString(string str) {
            if (str == null) {
                return null;
            }

            return str
                .Replace(' ', '+')
                .Replace("&", "")
                .Replace("\r\n", "^")
                .Replace("\n\r", "^")
                .Replace("\r", "^")
                .Replace("\n", "^");
        }

        /// <summary>
        /// Убирает из строки экранизирование, как этого требует протокол.
        /// </summary>
        /// <param name="str">Строка для освобождения от экранирования.</param>
        /// <returns>Неэкранированная строка.</returns>
        private string UnescapeString(string str)
        {
            if (str == null)
            {
                return null;
            }

            return str
                .Replace('+', ' ')
                .Replace("^", "\r\n");
        }

        /// <summary>
        /// Преобразует результат преобразований <see cref="ChannelsToMask"/> и <see cref="IntsToFlags"/> в список каналов.
        /// Будут обработаны только числовые значения 1 .. 8, т.к. приемники Flex 868 имеют всего 4 канала.
        /// </summary>
        /// <param name="mask">Маска с каналами.</param>
        /// <returns>Список каналов.</returns>
        private List<ReceiverChannel> MaskToChannels(string mask) {
            // Builds channel objects carrying only a number; descriptions, modes and times are
            // left unset.
            var channels = new List<ReceiverChannel>();
            foreach (var i in MaskToInts(mask)) {
                channels.Add(new ReceiverChannel() {
                    Number = i
                });
            }

            return channels;
        }

        /// <summary>
        /// Преобразует список каналов в строку для преобразования с помощью <see cref="IntsToFlags"/>.
        /// </summary>
        /// <param name="channels">Список каналов для создания флагов.</param>
        /// <returns>Флаги в строковом представлении.</returns>
        private char ChannelsToMask(IEnumerable<ReceiverChannel> channels) {
            // Collects the channel numbers so the one-character mask encoding lives in IntsToFlags
            // only.
            var ints = new List<int>();
            foreach (var i in channels) {
                ints.Add(i.Number);
            }

            return IntsToFlags(ints.ToArray());
        }

        /// <summary>
        /// Преобразует целые числа в символ-флаг. Работает только для чисел диапазона от 1 .. 8.
        /// </summary>
        /// <param name="flags">Целевые биты.</param>
        /// <returns>Флаг.</returns>
        private char IntsToFlags(params int[] flags) {
            // The mask starts from 64 ('@'), so an empty set is sent as '@'. Numbers 1..8 set bits
            // 0..7; channels 1 and 3 give 64 | 1 | 4 = 69, the character 'E'.
            var data = 64;
            foreach (var f in flags) {
                data |= (1 << (f - 1));
            }
            return (char)data;
        }

        /// <summary>
        /// Создает флаги из заданных чисел.
        /// </summary>
        /// <param name="ints">Числа.</param>
        /// <returns>Символ флага.</returns>
        private char CreateFlag(params int[] ints) {
            // Unlike IntsToFlags, this adds the values to 64 instead of setting bits, so a value
            // of 3 gives 67, the character 'C'.
            var data = 64;
            foreach (var i in ints) {
                data += i;
            }

            return (char)data;
        }

        /// <summary>
        /// Преобразует строку с битовой картой в массив индексов выставленных битов. Будет сделан возврат только для входной строки длиной не менее 1 символа и положительным значением.
        /// Нумерация битов начинается с 1, а не с 0.
        /// </summary>
        /// <param name="mask">Битовая карта в строковом представлении.</param>
        /// <returns>Список индексов выставленных битов.</returns>
        private List<int> MaskToInts(string mask) {
            // Only the first character carries the mask. An empty string yields an empty list; a
            // null string throws here.
            if (mask.Length >= 1) {
                return MaskToInts(mask[0]);
            }

            return new List<int>();
        }

        /// <summary>
        /// Преобразует один символ с битовой картой в массив индексов выставленных битов. Будет сделан возврат только для входный положительных значений.
        /// Нумерация битов начинается с 1, а не с 0.
        /// </summary>
        /// <param name="m">Символ-маска.</param>
        /// <returns>Список индексов выставленных битов.</returns>
        private List<int> MaskToInts(char m) {
            var result = new List<int>();
            // Removes the '@' (64) base. Characters below '@' are treated as an empty mask rather
            // than as negative bit patterns.
            var p = m - 64;
            if (p < 0) {
                p = 0;
            }

            // Tests nine bits (1 through 256) and numbers them from 1, so 'E' (p = 5) yields [1,
            // 3].
            for (int i = 1, digit = 1; digit <= 256; digit *= 2) {
                if ((p & digit) != 0) {
                    result.Add(i);
                }
                i++;
            }

            return result;
        }

        /// <summary>
        /// Преобразует время активации <see cref="TimeSpan"/> в минуты, секунды и десятки секунд в целое число.
        /// </summary>
        /// <param name="t"><see cref="TimeSpan"/> время активации.</param>
        /// <returns>Неотрицательное целое число.</returns>
        private ushort ActivationTimeToShort(TimeSpan? t) {
            // A missing time is sent as 0.
            if (!t.HasValue) {
                return 0;
            }

            var actTime = new ActivationTimeSpan(t);

            // Encodes the time in tenths of a second. For example, 1 min 5.3 s gives (60 + 5) * 10
            // + 3 = 653.
            int result = (actTime.Minutes.Value * 60 + actTime.Seconds.Value) * 10 + actTime.DSeconds.Value;

            const ushort maxVal = UInt16.MaxValue;
            // Clamps the value so it fits the unsigned 16-bit wire field, which is at most 6553.5
            // s.
            if (result > maxVal) {
                return maxVal;
            }

            return (ushort)result;
        }

        /// <summary>
        /// Преобразует время активации в виде целого числа, которое кодирует минуты, секунды и десятки секунд в <see cref="TimeSpan"/>.
        /// </summary>
        /// <param name="t">Неотрицательное целое число.</param>
        /// <returns><see cref="TimeSpan"/> время активации.</returns>
        private TimeSpan? ShortToActivationTime(ushort? t) {
            if (!t.HasValue) {
                return null;
            }

            // Reverses the tenths encoding: 653 becomes 65.3, which is 65 s plus a fraction.
            var time = t.Value / 10.0;
            var timeInt = (int)time;
            // Rounds to the nearest millisecond, so 0.29999 gives 300 ms and 0.10000001 gives 100.
            var timeFrac = (int)Math.Round((time - timeInt) * 1000);

            return new TimeSpan(0, 0, 0, timeInt, timeFrac);
        }

        #endregion

        /// <summary>
        /// Создает список комманд для отправки в соотвествии с протоколом коммменикации для заданного приемника с заданными настройками отправки.
        /// </summary>
        /// <param name="receiver">Приемник.</param>
        /// <param name="pingOnly">Будет ли результат являться только PING-комманд.</param>
        /// <param name="limit">Лимит на количество комманд, которые нужно обработать; <c>null</c> — без ограничения.</param>
        /// <returns>Список комманд для отправки.</returns>
        public List<ReceiverCommand> GetCommandsToSend(Receiver receiver, out bool pingOnly, int? limit = 1)
        {
            List<ReceiverCommand> commands;
            
            // Volatile commands are dropped while the receiver is offline, so they are never
            // delivered late after it reconnects.
            if (receiver.CurrentStatus == ReceiverStatus.Offline) {
                foreach (var volatileCommand in receiver.Commands.Where(x => x.IsVolatile).ToList()) {
                    receiver.Commands.Remove(volatileCommand);
                }
            }

            // Only commands that are not awaiting are eligible, and the oldest go first.
            var commandsToSend = receiver.Commands.Where(c => !c.IsAwaiting).OrderBy(c => c.Timestamp);
            if (limit.HasValue) {
                // The default limit of 1 sends a single command per call; null sends all eligible
                // commands.
                commands = commandsToSend.Take(limit.Value).ToList();
            } else {
                commands = commandsToSend.ToList();
            }

            if (commands != null && commands.Count() > 0) {
                foreach (var command in commands) {
                    // Dequeues the taken commands from the receiver, so the caller owns delivering
                    // them from here on.
                    receiver.Commands.Remove(command);
                }
                pingOnly = false;
            } else {
                // With nothing queued, a ping is returned so the exchange still gets an answer;
                // pingOnly tells the caller which case occurred.
                commands = SendPing(receiver);
                pingOnly = true;
            }

            return commands;
        }

        /// <summary>
        /// Создает список событий <see cref="ReceiverEvent"/> по входным данным из тела http-вебхука таким образом, чтобы они могли быть обработаны системой.
        /// На выходе будет получен список, который может содержать типы: <see cref="Receivers.Controllers.ReceiverController"/>, <see cref="Receivers.Controllers.ManualControl"/>,
        /// <see cref="Receivers.Events.ReceiverEvent"/>, <see cref="ReceiverChannel"/>, <see cref="Receiver"/>, <see cref="Bootloader.BootloaderMessage"/>, <see cref="Schedules.ReceiverSchedule"/>,
        /// <see cref="Schedules.ReceiverScheduleException"/>, <see cref="ReceiverNetworks"/>, <see cref="ReceiverBasicInfo"/>.
        /// </summary>
        /// <param name="data">Данные из тела http-вебхука.</param>
        /// <returns>Список из типами, перечисленными выше.</returns>
        public List<object> ParseInboundData(string data) { 
            return ParseInboundData(Helpers.HttpInputParseHelper.Parse(data));
        }

        /// <summary>
        /// Создает список событий <see cref="ReceiverEvent"/> по входным данным из тела http-вебхука таким образом, чтобы они могли быть обработаны системой.
        /// </summary>
        /// <param name="data">Данные из тела http-вебхука.</param>
        public List<object> ParseInboundData(IDictionary<string, string> data)
        {
            // Wraps each single value in a one-element list so that both input shapes share one
            // parser.
            var listData = new Dictionary<string, List<string>>();
            foreach (var kvp in data) {
                var values = new List<string>();
                values.Add(kvp.Value);
                listData.Add(kvp.Key, values);
            }

            return ParseInboundData(listData);
        }

        /// <summary>
        /// Создает список событий <see cref="ReceiverEvent"/> по входным данным из тела http-вебхука таким образом, чтобы они могли быть обработаны системой.
        /// </summary>
        /// <param name="data">Данные из тела http-вебхука.</param>
        public List<object> ParseInboundData(IDictionary<string, List<string>> data)
        {
            var events = new List<object>();

            // The condition is checked again after every slice, so each loop ends only when
            // slicing has taken the values out of data. The repeated values of one key therefore
            // produce one object per occurrence.
            while (data.ContainsAllKeys("0101", "0102", "0103", "0104", "0105"))
            {
                // Requires the five mandatory 01xx keys; 0106 and the 09xx last-network keys are
                // sliced as optional.
                var r = ParseReceiverData(data.SliceDictionaryForKeys(
                    "0101", "0102", "0103", "0104", "0105", "0106",
                    "0901", "0902", "0903", "0904", "0905", "0906", "0907", "0908"
                    ));
                
                events.AddNullSafe(r);
            }

            while (data.ContainsAllKeys("0201", "0202", "0203"))
            {
                var r = ParseManualController(data.SliceDictionaryForKeys("0201", "0202", "0203", "0204", "0205", "0206"));

                events.AddNullSafe(r);
            }

            // The four channels use key prefixes 03..06, which is the channel number plus 2.
            for (var i = 1; i <= 4; i++)
            {
                var receiverChannelIdStr = (i + 2).ToString().PadLeft(2, '0');
                while (data.ContainsAllKeys(receiverChannelIdStr + "01", receiverChannelIdStr + "02", receiverChannelIdStr + "03", receiverChannelIdStr + "04"))
                {
                    var r = ParseReceiverChannel(i, data.SliceDictionaryForKeys(receiverChannelIdStr + "01", receiverChannelIdStr + "02", receiverChannelIdStr + "03", receiverChannelIdStr + "04"));
                    
                    events.AddNullSafe(r);
                }
            }

            // A controller record is parsed only when all 37 keys 0701..0737 are present.
            while (data.ContainsAllKeys("0701", "0702", "0703", "0704", "0705", "0706", "0707", "0708", "0709", "0710", "0711", "0712", "0713", "0714", "0715", "0716", "0717", "0718", "0719", "0720", "0721", "0722", "0723", "0724", "0725", "0726", "0727", "0728", "0729", "0730", "0731", "0732", "0733", "0734", "0735", "0736", "0737"))
            {
                var r = ParseReceiverController(data.SliceDictionaryForKeys("0701", "0702", "0703", "0704", "0705", "0706", "0707", "0708", "0709", "0710", "0711", "0712", "0713", "0714", "0715", "0716", "0717", "0718", "0719", "0720", "0721", "0722", "0723", "0724", "0725", "0726", "0727", "0728", "0729", "0730", "0731", "0732", "0733", "0734", "0735", "0736", "0737"));

                events.AddNullSafe(r);
            }

            while (data.ContainsAllKeys("0801", "0802", "0803", "0804", "0805", "0806", "0807", "0808", "0809", "0810"))
            {
                // "sn" is the receiver serial number and is sliced along with each event; 0811
                // (the transient flag) is optional.
                var r = ParseReceiverEvent(data.SliceDictionaryForKeys("sn", "0801", "0802", "0803", "0804", "0805", "0806", "0807", "0808", "0809", "0810", "0811"));

                events.AddNullSafe(r);
            }

            while (data.ContainsAllKeys("82"))
            {
                var r = ParseSynchronizationEvent(data.SliceDictionaryForKeys("82"));

                events.AddNullSafe(r);
            }

            while (data.ContainsAllKeys("9901"))
            {
                var r = ParseBootloaderMessage(data.SliceDictionaryForKeys("9901", "9902", "9903"));

                events.AddNullSafe(r);
            }

            while (data.ContainsAllKeys("87"))
            {
                var r = ParseReceiverStatusInfo(data.SliceDictionaryForKeys("87"));

                events.AddNullSafe(r);
            }

            // Only the first network's six keys are required. Up to 16 networks × 6 fields = 96
            // keys, 0B01..0B96, are then sliced together.
            while (data.ContainsAllKeys("0B01", "0B02", "0B03", "0B04", "0B05", "0B06"))
            {
                var keys = new List<string>();
                // The key suffix stays two digits because 96 is the highest index.
                for (var i = 1; i <= 16 * 6; i++)
                {
                    keys.Add("0B" + i.ToString().PadLeft(2, '0'));
                }

                var r = ParseReceiverNetworks(data.SliceDictionaryForKeys(keys.ToArray()));

                events.AddNullSafe(r);
            }

            while (data.ContainsAllKeys("0E01", "0E02", "0E03", "0E04", "0E05"))
            {
                var r = ParseReceiverScheduleException(data.SliceDictionaryForKeys("0E01", "0E02", "0E03", "0E04", "0E05"));
               
                events.AddNullSafe(r);
            }
            
            while (data.ContainsAllKeys("0D01", "0D02", "0D03", "0D04", "0D05", "0D06", "0D07", "0D08"))
            {
                var r = ParseReceiverSchedule(data.SliceDictionaryForKeys("0D01", "0D02", "0D03", "0D04", "0D05", "0D06", "0D07", "0D08"));

                events.AddNullSafe(r);
            }
            
            while (data.ContainsAllKeys("ver", "ssid"))
            {
                var r = ParseReceiverBasicInfo(data.SliceDictionaryForKeys("ver", "ssid", "type"));

                events.AddNullSafe(r);
            }

            return events;
        }

        /// <summary>
        /// Создает расписания работы приемника из данных по расписаниям.
        /// </summary>
        /// <param name="data">Данные вида "0D" для создания событий <see cref="ReceiverSchedule"/>.</param>
        /// <returns>Расписание работы приемника.</returns>
        protected ReceiverSchedule ParseReceiverSchedule(IDictionary<string, string> data)
        {
            // -1 marks an unparsable number, so such a schedule fails the "> 0" checks below and
            // yields null.
            var scheduleNumber = data.ContainsKey("0D01")
                                    ? new int?(data.GetValueAsInt32("0D01", -1))
                                    : null;

            // All fields present but empty means that schedule slot is cleared on the receiver.
            // This is reported as an empty schedule rather than as null.
            if (data.ContainsAllKeys("0D01", "0D02", "0D03", "0D04", "0D05", "0D06", "0D07", "0D08")
                    && scheduleNumber > 0
                    && string.IsNullOrEmpty(data["0D02"])
                    && string.IsNullOrEmpty(data["0D03"])
                    && string.IsNullOrEmpty(data["0D04"])
                    && string.IsNullOrEmpty(data["0D05"])
                    && string.IsNullOrEmpty(data["0D06"])
                    && string.IsNullOrEmpty(data["0D07"])
                    && string.IsNullOrEmpty(data["0D08"])
                    ) {
                return new ReceiverSchedule()
                {
                    Number = scheduleNumber.Value,
                    IsEmpty = true
                };
            }

            // A schedule with no action (0D06) is not reported at all.
            if (scheduleNumber > 0 && data.ContainsKey("0D06") && !string.IsNullOrWhiteSpace(data["0D06"]))
            {
                var schedule = new ReceiverSchedule()
                {
                    Number = data.GetValueAsInt32("0D01", -1),
                    Description = UnescapeString(data.GetValue("0D02", "")),
                    IsActive = data.GetValueAsInt32("0D03", 0) == 1,
                    Action = (ReceiverScheduleAction)data.GetValueAsInt8("0D06", 0),
                    Time = TimeSpan.Zero,
                    Channel = new ReceiverChannel() { Number = data.GetValueAsInt32("0D07", 0) },
                };

                var time = data.GetValue("0D04", "");
                int hours, minutes;
                // 0D04 is "hhmm"; for example, "0730" gives 07:30. Anything else leaves the time
                // at zero.
                if (!string.IsNullOrEmpty(time) && time.Length == 4
                    && Int32.TryParse(time.Substring(0, 2), out hours)
                    && Int32.TryParse(time.Substring(2, 2), out minutes)
                    )
                {
                    schedule.Time = new TimeSpan(hours, minutes, 0);
                }
                
                var weekdays = data.GetValue("0D05", null);
                if (!string.IsNullOrWhiteSpace(weekdays))
                {
                    foreach (var c in weekdays)
                    {
                        // Each character is a single day digit 0..6 and maps to bit 2^digit of
                        // DaysOfWeek; other characters are ignored.
                        var weekday = c.ToString().ToInt16();
                        if (weekday >= 0 && weekday <= 6)
                        {
                            schedule.DaysOfWeek |= (DaysOfWeek)(short)Math.Pow(2, weekday);
                        }
                    }
                }

                var exceptionsStr = data.GetValue("0D08", null);
                // Exceptions come as three characters, each holding six bits (values below 64).
                // That gives exceptions 1–6, 7–12 and 13–16; the count stops at 16, so bits 5 and
                // 6 of the third character are ignored.
                if (!string.IsNullOrWhiteSpace(exceptionsStr) && exceptionsStr.Length == 3)
                {
                    var exceptionNumber = 1;
                    for (var strCount = 0; strCount < 3; strCount++)
                    {
                        var bitsInsideString = exceptionsStr[strCount];
                        // exceptionNumber keeps increasing across characters, so bit 1 of the
                        // second character is exception 7.
                        for (var bit = 1; bit < 64 && exceptionNumber <= 16; bit *= 2, exceptionNumber++)
                        {
                            if ((bitsInsideString & bit) == bit)
                            {
                                // The related exception carries only its number; the other fields
                                // are filled elsewhere.
                                schedule.ExceptionRelations.Add(new ReceiverScheduleToExceptionRelation()
                                {
                                    Schedule = schedule,
                                    ScheduleException = new ReceiverScheduleException()
                                    {
                                        Number = exceptionNumber
                                    }
                                });
                            }
                        }
                    }
                }
                schedule.IncludeExceptions = schedule.ExceptionRelations.Count > 0;

                return schedule;
            }

            return null;
        }

        /// <summary>
        /// Создает исключения в расписаниях из данных по исключениям.
        /// </summary>
        /// <param name="data">Данные вида "0E" для создания событий <see cref="ReceiverScheduleException"/>.</param>
        /// <returns>Исключение в графе расписания работы приемника.</returns>
        protected ReceiverScheduleException ParseReceiverScheduleException(IDictionary<string, string> data)
        {
            var exceptionNumber = data.ContainsKey("0E01")
                                    ? new int?(data.GetValueAsInt32("0E01", -1))
                                    : null;

            // All exception fields present but empty means the slot was cleared on the receiver.
            if (data.ContainsAllKeys("0E01", "0E02", "0E03", "0E04", "0E05")
                    && exceptionNumber > 0
                    && string.IsNullOrEmpty(data["0E02"])
                    && string.IsNullOrEmpty(data["0E03"])
                    && string.IsNullOrEmpty(data["0E04"])
                    && string.IsNullOrEmpty(data["0E05"])
                    ) {
                return new ReceiverScheduleException()
                {
                    Number = exceptionNumber.Value,
                    IsEmpty = true,
                };
            }

            if (exceptionNumber > 0)
            {
                var scheduleException = new ReceiverScheduleException()
                {
                    Number = exceptionNumber.Value,
                    Description = UnescapeString(data.GetValue("0E02", "")),
                };

                var startDateStr = data.GetValue("0E03", "");
                DateTime? startDate = null;
                int year, month, day;
                // Dates are yyyyMMdd, so "20240115" is 15 January 2024. An exception without a
                // parsable start or end date is dropped.
                if (!string.IsNullOrEmpty(startDateStr) && startDateStr.Length == 8
                    && Int32.TryParse(startDateStr.Substring(0, 4), out year)
                    && Int32.TryParse(startDateStr.Substring(4, 2), out month)
                    && Int32.TryParse(startDateStr.Substring(6, 2), out day)
                    ) {
                    startDate = new DateTime(year, month, day);
                }

                if (startDate == null)
                {
                    return null;
                }

                var endDateStr = data.GetValue("0E04", "");
                DateTime? endDate = null;
                int year2, month2, day2;
                if (!string.IsNullOrEmpty(endDateStr) && endDateStr.Length == 8
                    && Int32.TryParse(endDateStr.Substring(0, 4), out year2)
                    && Int32.TryParse(endDateStr.Substring(4, 2), out month2)
                    && Int32.TryParse(endDateStr.Substring(6, 2), out day2)
                    ) {
                    endDate = new DateTime(year2, month2, day2);
                }

                if (endDate == null)
                {
                    return null;
                }

                scheduleException.StartDate = startDate.Value;
                scheduleException.EndDate = endDate.Value;

                var allBooleansStr = data.GetValue("0E05", null);
                if (allBooleansStr != null && allBooleansStr.Length >= 1)
                {
                    // Bit 1 of the flag character is "every year"; the '@' base does not affect
                    // that bit.
                    var bInt = (int)allBooleansStr[0];
                    scheduleException.EveryYear = (bInt & 1) != 0;
                }

                return scheduleException;
            }

            return null;
        }

        /// <summary>
        /// Создает настройки WiFi-сетей с данных по настройкам WiFi-сетей.
        /// </summary>
        /// <param name="data">Данные вида "0B" для создания события <see cref="ReceiverNetworks"/>.</param>
        protected ReceiverNetworks ParseReceiverNetworks(IDictionary<string, string> data)
        {
            // Field data must come in whole groups of six per network. A partial group rejects the
            // whole scan result.
            if (data == null || data.Count < 6 || data.Count % 6 != 0)
            {
                return null;
            }

            var receiverNetworks = new ReceiverNetworks();

            var amountOfNets = data.Count / 6;
            for (var i = 0; i < amountOfNets; i++)
            {
                // Network i starts at key index 6i + 1, so the second network uses 0B07..0B12.
                var netStartIndex = (i * 6) + 1;

                var encryptionMethodStr = "0B" + (netStartIndex).ToString().PadLeft(2, '0');
                var ssidStr = "0B" + (netStartIndex + 1).ToString().PadLeft(2, '0');
                var rssiStr = "0B" + (netStartIndex + 2).ToString().PadLeft(2, '0');
                var macStr = "0B" + (netStartIndex + 3).ToString().PadLeft(2, '0');
                var channelStr = "0B" + (netStartIndex + 4).ToString().PadLeft(2, '0');
                var modesStr = "0B" + (netStartIndex + 5).ToString().PadLeft(2, '0');

                var network = new ReceiverNetworks.ReceiverNetwork()
                {
                    EncryptionMethod = (EncryptionMethod)data.GetValueAsInt8(encryptionMethodStr, 0),
                    Ssid = data.GetValue(ssidStr, ""),
                    Rssi = data.GetValueAsInt32(rssiStr, 0),
                    Mac = data.GetValue(macStr, ""),
                    Channel = data.GetValueAsInt32(channelStr, 0),
                };
                
                var modesValue = data.GetValue(modesStr, null);
                if (modesValue != null && modesValue.Length >= 1)
                {
                    // Mode bits: 1 = WPS, 2 = 802.11b, 4 = g, 8 = n.
                    var modes = (int)modesValue[0];
                    network.HasWps = (modes & 1) != 0;
                    network.HasModeB = (modes & 2) != 0;
                    network.HasModeG = (modes & 4) != 0;
                    network.HasModeN = (modes & 8) != 0;
                }

                receiverNetworks.AvailableNetworks.Add(network);
            }

            return receiverNetworks;
        }

        /// <summary>
        /// Создает событие получения информации от контроллера.
        /// </summary>
        /// <param name="data">Данные о контроллере.</param>
        /// <param name="isTransient">Транзиентное ли событие.</param>
        /// <returns> <see cref="Receivers.Events.ReceiverStatusInfoEvent"/>. </returns>
        protected ReceiverStatusInfoEvent ParseReceiverStatusInfo(IDictionary<string, string> data, bool isTransient = false)
        {
            var statusType = data.ContainsKey("87")
                                    ? new int?(data.GetValueAsInt32("87", 0))
                                    : null;
            

            ReceiverStatusInfoEvent receiverStatusInfo = null;

            // An explicit 87 value produces an event only for value 3 (restart). Without 87, a
            // restart is assumed only for the transient event-type-11 path.
            if (statusType.HasValue)
            {
                if (statusType.Value == 3)
                {
                    receiverStatusInfo = new ReceiverRestarted()
                    {
                        IsTransient = isTransient,
                    };
                }
            }
            else
            {
                if (isTransient)
                {
                    receiverStatusInfo = new ReceiverRestarted()
                    {
                        IsTransient = isTransient,
                    };
                }
            }

            return receiverStatusInfo;
        }

        /// <summary>
        /// Создает события режима Bootloader.
        /// </summary>
        /// <param name="data">Данные о режиме.</param>
        /// <returns>Экземпляр производного <see cref="BootloaderMessage"/>.</returns>
        protected BootloaderMessage ParseBootloaderMessage(IDictionary<string, string> data)
        {
            var bootVersion = data.GetValueAsInt32("9901", 0);
            
            var type = data.ContainsKey("9902") 
                                    ? data.GetValueAsInt32N("9902", null)
                                    : null;
            
            var hexData = data.ContainsKey("9903") 
                                    ? data.GetValue("9903", null)
                                    : null;
            
            BootloaderMessage message;
            // A missing or unparsable 9902 falls to default and is treated as a bootloader ping.
            switch (type)
            {
                case 0:
                    message = new EnteredBootloaderModeEvent();
                    break;
                case 1:
                    // Type 1 carries a read page as a hex string in 9903.
                    message = new ReadedCodeBlock()
                    {
                        Data = hexData.FromHexString()
                    };
                    break;
                case 2:
                    message = new CodeBlockReceivedEvent()
                    {
                        IsOk = true
                    };
                    break;
                case 3:
                    message = new ErasedMemoryEvent();
                    break;
                case 4:
                    message = new CodeBlockReceivedEvent()
                    {
                        IsOk = false
                    };
                    break;
                default:
                    message = new BootloaderPingEvent();
                    break;
            }
            
            if (message != null)
            {
                message.BootloaderVersion = bootVersion;
            }

            return message;
        }

        /// <summary>
        /// Создает основные события приемника с данных об основных событиях приемника.
        /// </summary>
        /// <param name="data">Данные для создания событий <see cref="Receivers.Flex868"/>.</param>
        /// <returns>Приемник с полученными параметрами.</returns>
        protected Flex868 ParseReceiverData(IDictionary<string, string> data)
        {
            // 0106 falls back to the default galactic code when absent.
            var e = new Flex868()
            {
                Description = UnescapeString(data.GetValue("0101", null)),
                Pin = data.GetValue("0102", null),
                FirmwareVersion = data.GetValueAsInt16("0103", 0),
                NetworkMode = (ReceiverNetworkMode)data.GetValueAsInt8("0104", 0),
                GalacticCode = data.GetValue("0106", Flex868.DefaultGalacticCode),
            };

            // This preliminary value holds only when no 0105 flags arrive; bit 2 of the flags
            // overrides it below.
            e.IsPinActive = (e.Pin != null);
            // The default code is compared in lower case, so a default code sent in upper case
            // still counts as inactive.
            e.IsGalacticCodeActive = e.GalacticCode != null && !e.GalacticCode.ToLower().Equals(Flex868.DefaultGalacticCode);

            var flags = data.GetValue("0105", null);
         
            if (flags != null && flags.Length >= 1)
            {
                // Flags are bits of one character on a '@' base. Their order must match the
                // encoding in SendReceiver.
                var boolAsInt = (int)flags[0];
                e.DenyNewRemotes = (boolAsInt & 1) != 0;
                e.IsPinActive = (boolAsInt & 2) != 0;
                e.DoNotSendOfflineEvents = (boolAsInt & 4) != 0;
                e.AutoClockSync = (boolAsInt & 8) != 0;
                e.IsSummerTime = (boolAsInt & 16) != 0;
                e.AutoSummerTimeChange = (boolAsInt & 32) != 0;
            }

            e.LastNetworkSsid = data.GetValue("0901", null);
            e.LastNetworkMac = UnescapeString(data.GetValue("0902", null));
            e.LastNetworkChannel = (data.ContainsKey("0903") && !string.IsNullOrEmpty(data["0903"])) ? new int?(data.GetValueAsInt32("0903", 0)) : null;
            e.LastNetworkRssi = (data.ContainsKey("0904") && !string.IsNullOrEmpty(data["0904"])) ? new int?(data.GetValueAsInt32("0904", 0)) : null;
            e.LastNetworkIp = UnescapeString(data.GetValue("0905", null));
            e.LastNetworkGateway = UnescapeString(data.GetValue("0906", null));
            e.LastNetworkNetmask = UnescapeString(data.GetValue("0907", null));

            return e;
        }

        /// <summary>
        /// Создает событие для ручного управления с данных для ручного управления.
        /// </summary>
        /// <param name="data">Данные для создания событий <see cref="Controllers.ManualControl"/>.</param>
        /// <returns>Ручное управление приемника.</returns>
        protected ManualControl ParseManualController(IDictionary<string, string> data)
        {
            // The manual control is always modelled as a single controller at position 1 with a
            // single button 1.
            var controller = new Flex868ManualController()
            {
                Position = 1,
                SerialNumber = "1",
                Buttons = new HashSet<ReceiverControllerButton>(),
                HasRemoteAddLock = false,
                HasAdministrationLock = true,
            };

            var button = new ReceiverControllerButton()
            {
                Number = 1,
                Channels = MaskToChannels(data.GetValue("0201", null)),
                ActivationTime = new TimeSpan(0, 0, data.GetValueAsInt32("0202", 0)),
                UseAscendingSlope = data.GetValueAsInt32("0203", 0) != 1,
                
                InputStatusDescription = data.GetValue("0204", ""),
                InputStatusActiveDescription = data.GetValue("0205", ""),
                InputStatusInactiveDescription = data.GetValue("0206", ""),
                CurrentKnownInputStatus = ReceiverInputStatus.Unknown,
                IsSignalizationMode = data.GetValue("0201", "") == "P",
            };

            controller.Buttons.Add(button);

            return controller;
        }

        /// <summary>
        /// Создает основные события канала с данных об основных событиях канала.
        /// </summary>
        /// <param name="channelNumber">Номер канала.</param>
        /// <param name="data">Данные для создания событий <see cref="ReceiverChannel"/>.</param>
        /// <returns>Канал приемника.</returns>
        protected ReceiverChannel ParseReceiverChannel(int channelNumber, IDictionary<string, string> data)
        {
            // Must match the prefix used in ParseInboundData: the channel number plus 2.
            var idStr = (channelNumber + 2).ToString().PadLeft(2, '0');

            var receiverChannel = new ReceiverChannel() {
                Number = channelNumber,
                Description = UnescapeString(data.GetValue(idStr + "01", null)),
                ActivationTime = ShortToActivationTime(data.GetValueAsUInt16N(idStr + "03", null)),
                Mode = (ReceiverChannelMode)data.GetValueAsInt8(idStr + "02", 0),
            };
            
            var flagsByte = data.GetValue(idStr + "04", null);
            if (flagsByte != null && flagsByte.Length >= 1)
            {
                var flags = (int)flagsByte[0];
                // Bit 0 of the flag character is active, and bit 1 is double click.
                receiverChannel.IsActive = (flags & (1 << 0)) != 0;
                receiverChannel.IsDoubleClick = (flags & (1 << 1)) != 0;
            }

            return receiverChannel;
        }

        /// <summary>
        /// Создает обычные контролеры с данных о параметра контроллеров.
        /// </summary>
        /// <param name="data">Данные для создания событий <see cref="Controllers.ReceiverController"/>.</param>
        /// <returns>Контроллер.</returns>
        protected ReceiverController ParseReceiverController(IDictionary<string, string> data)
        {
            // Any failure while reading the record makes it yield null, so one bad controller does
            // not abort the whole webhook.
            try
            {
                // A zero or unparsable serial number means an empty controller slot.
                if (data.GetValueAsInt32("0702", 0) > 0)
                {
                    var controller = ReceiverControllerFactory.FromEnum((ReceiverControllerType)data.GetValueAsInt8("0735", 0));
                    if (controller != null)
                    {
                        controller.Position = data.GetValueAsInt32("0701", 0);
                        controller.SerialNumber = data.GetValue("0702", null);
                        controller.Description = UnescapeString(data.GetValue("0737", null));
                        controller.Buttons = new HashSet<ReceiverControllerButton>();

                        for (var buttonId = 1; buttonId <= 16; buttonId++)
                        {
                            // Button numbers are in keys 0703..0718 and their channel masks in
                            // 0719..0734 (button id + 18).
                            var actualButtonId = buttonId + 2;
                            var actualChannelsId = buttonId + 0x12;
                            var buttonKey = "07" + (actualButtonId < 10 ? "0" : "") + actualButtonId.ToString();
                            var channelsKey = "07" + (actualChannelsId < 10 ? "0" : "") + actualChannelsId.ToString();

                            if (data.ContainsAllKeys(buttonKey, channelsKey))
                            {
                                var buttonNumber = data.GetValueAsInt32(buttonKey, 0);
                                var buttonChannels = MaskToChannels(data.GetValue(channelsKey, null));

                                // Button number 0 marks an unused button slot, which
                                // SendRemoteController writes as padding.
                                if (buttonNumber > 0) {
                                    controller.Buttons.Add(new ReceiverControllerButton()
                                    {
                                        Number = buttonNumber,
                                        Channels = buttonChannels,
                                        UseAscendingSlope = true, //По умолчанию типа.
                                        ActivationTime = default(TimeSpan), //По умолчанию.
                                    });
                                }
                            }
                        }

                        var flagsByte = data.GetValue("0736", null);
                        if (flagsByte.Length >= 1)
                        {
                            var flags = (int)flagsByte[0];
                            // Bit 0 is the remote-add lock and bit 1 is the administration lock,
                            // matching SendRemoteController.
                            controller.HasRemoteAddLock = (flags & (1 << 0)) != 0;
                            controller.HasAdministrationLock = (flags & (1 << 1)) != 0;
                        }

                        return controller;
                    }
                }
            }
            catch (Exception)
            {
                
            }

            return null;
        }

        /// <summary>
        /// Создает основную информацию о приемнике (версия прошивки, SSID, сетевой режим).
        /// </summary>
        /// <param name="data">Данные для создания <see cref="ReceiverBasicInfo"/>.</param>
        protected ReceiverBasicInfo ParseReceiverBasicInfo(IDictionary<string, string> data)
        {
            var receiverInfo = new ReceiverBasicInfo()
            {
                FirmwareVersion = data.GetValueAsInt16("ver", 0),
                Ssid = data.GetValue("ssid", null),
                NetworkMode = null
            };

            if (data.ContainsKey("type"))
            {
                receiverInfo.NetworkMode = (ReceiverNetworkMode)data.GetValueAsInt8("type", 0);
            }

            return receiverInfo;
        }


        /// <summary>
        /// Создает событие <see cref="ReceiverEvent"/> по входным данным.
        /// </summary>
        /// <param name="data">Данные для создания событий <see cref="ReceiverEvent"/>.</param>
        /// <returns>Созданное событие.</returns>
        protected ReceiverEvent ParseReceiverEvent(IDictionary<string, string> data) {
            ReceiverEvent e = null;
            var eventType = data.GetValueAsInt32("0804", 0);
            switch (eventType) {
                case 1:
                    e = ParseRemoteControllerUsedEvent(data);
                    break;
                case 2:
                    e = ParseRemoteControllerAddedEvent(data);
                    break;
                case 3:
                    e = ParseRemoteControllerRemovedEvent(data);
                    break;
                case 4:
                    e = ParseRemoteConnectionEstablishedEvent(data);
                    break;
                case 5:
                    e = ParseLocalConnectionEstablishedEvent(data);
                    break;
                case 6:
                    e = ParseManualControlUsedEvent(data);
                    break;
                case 7:
                    e = ParseMenuAccessedEvent(data);
                    break;
                case 8:
                    e = ParsePinViolationDetectedEvent(data);
                    break;
                case 9:
                    e = ParseAllRemoteControllersRemovedEvent(data);
                    break;
                case 10:
                    e = ParseReceiverFormattedEvent(data);
                    break;
                case 11:
                    e = ParseReceiverStatusInfo(data, isTransient: true);
                    break;
                case 12:
                    e = ParseVirtualControllerUsedEvent(data);
                    break;
                case 13:
                    e = ParseInputStatusEvent(data);
                    break;
                case 14:
                    e = ParseClipReceivedEvent(data);
                    break;
                case 15:
                    e = ParseClipUsedEvent(data);
                    break;
                case 16:
                    e = ParseActionInitiatedByScheduleEvent(data);
                    break;
                case 17:
                    e = ParseActionBlockedByScheduleEvent(data);
                    break;
                case 18:
                    e = ParseSchedulesDeactivatedFromLocalInterfaceEvent(data);
                    break;
                case 19:
                    e = ParseScheduleChangedEvent(data);
                    break;
                case 20:
                    e = ParseScheduleExceptionChangedEvent(data);
                    break;
                case 21:
                    e = ParseClipExpiredUsedEvent(data);
                    break;
                case 22:
                    e = ParseAllEventsRemovedFromReceiverMemoryEvent(data);
                    break;
                case 23:
                    e = ParseRemoteControllerUsedEvent(data);
                    break;
                default:
                    break;
            }

            if (e == null) {
                return null;
            }

            e.InnerId = data.GetValueAsInt32("0801", 0);
            e.IsTransient = data.ContainsKey("0811") && data.GetValueAsInt32("0811", 0) == 1;

            // Type 11 (restart) is always transient, whatever 0811 says.
            if (eventType == 11) {
                e.IsTransient = true;
            }

            DateTime timestamp;
            // 0802 is ddMMyyyy and 0803 is HHmmss. If they fail to parse, the timestamp keeps the
            // event's default.
            var dateStr = data.GetValue("0802", null) + " " + data.GetValue("0803", null);
            const string format = "ddMMyyyy HHmmss";
            if (DateTime.TryParseExact(dateStr, format, CultureInfo.InvariantCulture, DateTimeStyles.None, out timestamp)) {
                e.Timestamp = timestamp;
            }

            return e;
        }

        /// <summary>
        /// Создает событие получения кода доступа к ресиверу от телефонного контроллера.
        /// </summary>
        /// <param name="data">Данные для создания событий <see cref="Events.ClipReceived"/>.</param>
        /// <returns>Экземпляр <see cref="Events.ClipReceived"/>.</returns>
        private ClipReceived ParseClipReceivedEvent(IDictionary<string, string> data) {
            if (data.ContainsAllKeys("0805", "0806", "0809", "0810")) {
                var e = new ClipReceived() {
                    SerialNumber = ParseLongControllerSerialNumber(data, true),
                    RemoteControllerType = ReceiverControllerType.PhoneController
                };

                return e;
            }

            return null;
        }

        /// <summary>
        /// Создает событие использования кода доступа к ресиверу от телефонного контроллера.
        /// </summary>
        /// <param name="data">Данные для создания событий <see cref="Events.ClipUsed"/>.</param>
        /// <returns>Экземпляр <see cref="Events.ClipUsed"/>.</returns>
        private ClipUsed ParseClipUsedEvent(IDictionary<string, string> data) {
            if (data.ContainsAllKeys("0805", "0806", "0807", "0809", "0810")) {
                var e = new ClipUsed() {
                    SerialNumber = ParseLongControllerSerialNumber(data, true),
                    ReceiverSerialNumber = data.GetValueAsInt32("sn", 0),
                    ButtonNumber = data.GetValueAsInt32("0806", 0),
                    ChannelsActivated = MaskToInts(data.GetValue("0807", null)).ToArray(),
                    RemoteControllerType = ReceiverControllerType.PhoneController
                };

                return e;
            }

            return null;
        }

        /// <summary>
        /// Создает событие использования истеченного кода доступа к ресиверу от телефонного контроллера.
        /// </summary>
        /// <param name="data">Данные для создания событий <see cref="Events.ClipExpiredUsed"/>.</param>
        /// <returns>Экземпляр <see cref="Events.ClipExpiredUsed"/>.</returns>
        private ClipExpiredUsed ParseClipExpiredUsedEvent(IDictionary<string, string> data) {
            if (data.ContainsAllKeys("0805", "0806", "0807", "0809", "0810")) {
                var e = new ClipExpiredUsed() {
                    SerialNumber = ParseLongControllerSerialNumber(data, true),
                    ReceiverSerialNumber = data.GetValueAsInt32("sn", 0),
                    ButtonNumber = data.GetValueAsInt32("0806", 0),
                    ChannelsActivated = MaskToInts(data.GetValue("0807", null)).ToArray(),
                    RemoteControllerType = ReceiverControllerType.PhoneController
                };

                return e;
            }

            return null;
        }

        /// <summary>
        /// Создает событие завершения синхронизации.
        /// </summary>
        /// <param name="data">Данные для создания событий <see cref="SynchronizationEnd"/>.</param>
        /// <returns>Экземпляр для события завершения синхронизации.</returns>
        protected SynchronizationEnd ParseSynchronizationEvent(IDictionary<string, string> data) {
            var scope = 0;

            var scopeStr = data.GetValue("82", null);
            if (scopeStr.Length > 0) {
                // The sync scope is sent as '@' plus the SyncData value, the same encoding as
                // CreateFlag.
                scope = scopeStr[0] - 64;
            }

            return new SynchronizationEnd()
            {
                Scope = (SyncData)scope
            };
        }

        /// <summary>
        /// Для заполнения протокол события использования любого удаленного контроллера, кроме телефонного и виртуального.
        /// </summary>
        /// <param name="e">Экземпляр <see cref="Events.AbstractRemoteControllerEvent"/>.</param>
        /// <param name="data">Данные для заполнения события <see cref="Events.AbstractRemoteControllerEvent"/>.</param>
        private void ParseAbstractControllerEvent(AbstractRemoteControllerEvent e, IDictionary<string, string> data) {
            e.SerialNumber = data.GetValue("0805", null);
            e.Position = data.GetValueAsInt32("0809", 0);
            e.RemoteControllerType = (ReceiverControllerType)data.GetValueAsInt8("0810", 0);
        }

        /// <summary>
        /// Создает десятичный или шестнадцатеричный серийный номер контроллера из протокольного представления.
        /// </summary>
        /// <param name="data">Данные для создания серийного номера.</param>
        /// <param name="resultToDec">Если <c>true</c>, то результат в 10-ой, false - в 16-ой.</param>
        /// <returns>Серийный номер.</returns>
        private string ParseLongControllerSerialNumber(IDictionary<string, string> data, bool resultToDec = false)
        {
            if (data.ContainsAllKeys("0805", "0806", "0809", "0810")) {
                // Concatenates fixed-width hex parts of 2 + 4 + 2 + 8 = 16 digits. For example,
                // 0810 = 1, 0809 = 2, 0806 = 3, 0805 = 4 gives "0100020300000004".
                var sn = data.GetValueAsInt64("0810", 0).ToString("X2");
                sn += data.GetValueAsInt64("0809", 0).ToString("X4");
                sn += data.GetValueAsInt64("0806", 0).ToString("X2");
                sn += data.GetValueAsInt64("0805", 0).ToString("X8");

                if (resultToDec) {
                    try {
                        // 16 hex digits can exceed Int64 when the first digit is 8 or higher; that
                        // case returns "0".
                        return Convert.ToInt64(sn, 16).ToString();
                    } catch (Exception) {
                        return "0";
                    }
                }

                return sn;
            }

            return "0";
        }

        /// <summary>
        /// Создает экземпляр <see cref="AbstractRemoteControllerUsedEvent"/> как событие использования контроллера на приёмнике.
        /// </summary>
        /// <param name="data">Данные для создания событий <see cref="AbstractRemoteControllerUsedEvent"/>.</param>
        /// <returns>Событие использования контроллера на приёмнике.</returns>
        public AbstractRemoteControllerUsedEvent ParseVirtualControllerUsedEvent(IDictionary<string, string> data) {
            if (data.ContainsAllKeys("0805", "0806", "0807", "0808", "0809", "0810")) {
                var e = new VirtualRemoteControllerUsed();

                e.SerialNumber = ParseLongControllerSerialNumber(data);
                e.ReceiverSerialNumber = data.GetValueAsInt32("sn", 0);
                e.ButtonNumber = data.GetValueAsInt32("0806", 0);
                e.ChannelsActivated = MaskToInts(data.GetValue("0807", null)).ToArray();
                e.RemoteControllerType = ReceiverControllerType.VirtualController;

                var flagsByte = data.GetValue("0808", null);
                if (flagsByte != null && flagsByte.Length >= 1)
                {
                    var flags = (int)flagsByte[0];
                    e.BatteryState = (flags & (1 << 0)) != 0
                                        ? RemoteControllerBatteryState.Ok
                                        : RemoteControllerBatteryState.Low;
                }
                
                return e;
            }

            return null;
        }

        /// <summary>
        /// Создает экземпляр <see cref="AbstractRemoteControllerUsedEvent"/> как событие использования контроллера на приёмнике.
        /// </summary>
        /// <param name="data">Данные для создания событий <see cref="AbstractRemoteControllerUsedEvent"/>.</param>
        /// <returns>Событие использования контроллера на приёмнике.</returns>
        public AbstractRemoteControllerUsedEvent ParseRemoteControllerUsedEvent(IDictionary<string, string> data) {
            if (data.ContainsAllKeys("0805", "0806", "0807", "0808", "0809", "0810")) {

                AbstractRemoteControllerUsedEvent e;
                // Event type 23 reuses this parser but is reported as use by a remote without
                // authorization.
                if (data.ContainsKey("0804") && data.GetValueAsInt32("0804", 0) == 23) {
                    e = new NoAuthorizationRemoteControllerUsed();
                } else if (data.GetValueAsInt32("0805", 0) == 0) {
                    e = new VirtualRemoteControllerUsed();
                } else if (data.GetValueAsInt32("0809", 0) == 0) {
                    e = new UnknownRemoteControllerUsed();
                } else {
                    e = new RemoteControllerUsed();
                }

                e.ReceiverSerialNumber = data.GetValueAsInt32("sn", 0);
                e.ButtonNumber = data.GetValueAsInt32("0806", 0);
                e.ChannelsActivated = MaskToInts(data.GetValue("0807", null)).ToArray();
                
                var flagsByte = data.GetValue("0808", null);
                if (flagsByte != null && flagsByte.Length >= 1)
                {
                    var flags = (int)flagsByte[0];
                    e.BatteryState = (flags & (1 << 0)) != 0
                                        ? RemoteControllerBatteryState.Ok
                                        : RemoteControllerBatteryState.Low;
                }

                // This runs last and overwrites SerialNumber, Position and RemoteControllerType
                // from the raw fields for every subtype.
                ParseAbstractControllerEvent(e, data);

                return e;
            }

            return null;
        }

        /// <summary>
        /// Создает экземпляр <see cref="RemoteControllerAdded"/> как событие добавления контроллера на приёмник.
        /// </summary>
        /// <param name="data">Данные для создания событий <see cref="Events.RemoteControllerAdded"/>.</param>
        /// <returns>Событие добавления контроллера на приёмник.</returns>
        public RemoteControllerAdded ParseRemoteControllerAddedEvent(IDictionary<string, string> data) {
            if (data.ContainsAllKeys("0805", "0809", "0810")) {
                var e = new RemoteControllerAdded();

                ParseAbstractControllerEvent(e, data);

                return e;
            }

            return null;
        }

        /// <summary>
        /// Создает экземпляр <see cref="RemoteControllerRemoved"/> как событие удаления контроллера с приёмника.
        /// </summary>
        /// <param name="data">Данные для создания событий <see cref="Events.RemoteControllerRemoved"/>.</param>
        /// <returns>Событие удаления контроллера с приёмника.</returns>
        public RemoteControllerRemoved ParseRemoteControllerRemovedEvent(IDictionary<string, string> data) {
            if (data.ContainsAllKeys("0805", "0809", "0810")) {
                var e = new RemoteControllerRemoved();
                
                ParseAbstractControllerEvent(e, data);

                return e;
            }

            return null;
        }

        /// <summary>
        /// Создает экземпляр <see cref="RemoteConnectionEstablished"/> как событие установленного соединения приемника с модулем.
        /// </summary>
        /// <param name="data">Данные для создания событий <see cref="Events.RemoteConnectionEstablished"/>.</param>
        /// <returns>Событие установленного соединения приемника с модулем.</returns>
        public RemoteConnectionEstablished ParseRemoteConnectionEstablishedEvent(IDictionary<string, string> data) {
            if (data.ContainsAllKeys("0805")) {
                var e = new RemoteConnectionEstablished() {
                    MachineId = data.GetValue("0805", null),
                };

                return e;
            }

            return null;
        }

        /// <summary>
        /// Создает экземпляр <see cref="LocalConnectionEstablished"/> как событие установленного соединения приемника с приложением.
        /// </summary>
        /// <param name="data">Данные для создания событий <see cref="Events.LocalConnectionEstablished"/>.</param>
        /// <returns>Событие установленного соединения приемника с приложением.</returns>
        public LocalConnectionEstablished ParseLocalConnectionEstablishedEvent(IDictionary<string, string> data) {
            if (data.ContainsAllKeys("0805")) {
                var e = new LocalConnectionEstablished() {
                    MachineId = data.GetValue("0805", null),
                };

                return e;
            }

            return null;
        }

        /// <summary>
        /// Создает экземпляр <see cref="InputStatusChange"/> как событие обновленного статуса входа локального управления на приёмнике.
        /// </summary>
        /// <param name="data">Данные для создания событий <see cref="Events.InputStatusChange"/>.</param>
        /// <returns>Событие обновления статуса входа локального управления на приёмнике.</returns>
        public InputStatusChange ParseInputStatusEvent(IDictionary<string, string> data) {
            if (data.ContainsAllKeys("0808")) {
                var flagsByte = data.GetValue("0808", null);
                if (flagsByte != null && flagsByte.Length >= 1) {
                    var flags = (int)flagsByte[0];
                    // Only the exact character 'A' (0x41, bit 1 on the '@' base) means active; any
                    // other value means inactive.
                    var inputStatus = flags == 0x41 ? ReceiverInputStatus.Active : ReceiverInputStatus.Inactive;

                    var e = new InputStatusChange() {
                        InputStatus = inputStatus,
                        ReceiverSerialNumber = data.GetValueAsInt32("sn", 0),
                    };

                    return e;
                }
            }

            return null;
        }

        /// <summary>
        /// Создает экземпляр <see cref="ManualControlUsed"/> как событие использования ручного управления на приёмнике.
        /// </summary>
        /// <param name="data">Данные для создания событий <see cref="ManualControlUsed"/>.</param>
        /// <returns>Событие использования ручного управления на приёмнике.</returns>
        public ManualControlUsed ParseManualControlUsedEvent(IDictionary<string, string> data) {
            if (data.ContainsAllKeys("0807")) {
                var e = new ManualControlUsed() {
                    ChannelsActivated = MaskToInts(data.GetValue("0807", null)).ToArray()
                };

                return e;
            }

            return null;
        }

        /// <summary>
        /// Создает экземпляр <see cref="MenuAccessed"/> как событие использования переключателя в отсеке приёмника.
        /// </summary>
        /// <param name="data">Данные для создания событий <see cref="MenuAccessed"/>.</param>
        /// <returns>Событие использования переключателя в отсеке приёмника.</returns>
        public MenuAccessed ParseMenuAccessedEvent(IDictionary<string, string> data) {
            var e = new MenuAccessed();

            return e;
        }

        /// <summary>
        /// Создает экземпляр <see cref="PinViolationDetected"/> как событие капто-атаки на приёмник.
        /// </summary>
        /// <param name="data">Данные для создания событий <see cref="PinViolationDetected"/>.</param>
        /// <returns>Событие капто-атаки на приёмник.</returns>
        public PinViolationDetected ParsePinViolationDetectedEvent(IDictionary<string, string> data) {
            // The attempt count is not sent by the receiver; 3 is assumed.
            const int count = 3;
            var e = new PinViolationDetected() {
                Attempts = count
            };

            return e;
        }

        /// <summary>
        /// Создает экземпляр <see cref="AllRemoteControllersRemoved"/> как событие удаления удаленных контроллеров.
        /// </summary>
        /// <param name="data">Данные для создания событий <see cref="AllRemoteControllersRemoved"/>.</param>
        /// <returns>Событие удаления удаленных контроллеров.</returns>
        public AllRemoteControllersRemoved ParseAllRemoteControllersRemovedEvent(IDictionary<string, string> data) {
            var e = new AllRemoteControllersRemoved();

            return e;
        }

        /// <summary>
        /// Создает экземпляр <see cref="ReceiverFormatted"/> как событие форматирования приемника (удаления удаленных контроллеров).
        /// </summary>
        /// <param name="data">Данные для создания событий <see cref="ReceiverFormatted"/>.</param>
        /// <returns>Событие форматирования приемника (удаления удаленных контроллеров).</returns>
        public ReceiverFormatted ParseReceiverFormattedEvent(IDictionary<string, string> data) {
            var e = new ReceiverFormatted();

            return e;
        }

        /// <summary>
        /// Создает экземпляр <see cref="AllEventsRemovedFromReceiverMemory"/> как событие удаления всех событий из памяти приемника.
        /// </summary>
        /// <param name="data">Данные для создания событий <see cref="AllEventsRemovedFromReceiverMemory"/>..</param>
        /// <returns>Событие удаления всех событий из памяти приемника.</returns>
        public AllEventsRemovedFromReceiverMemory ParseAllEventsRemovedFromReceiverMemoryEvent(IDictionary<string, string> data) {
            var e = new AllEventsRemovedFromReceiverMemory();

            return e;
        }

        /// <summary>
        /// Создает экземпляр <see cref="ActionInitiatedBySchedule"/> как событие команды приемнику инициированной расписанием.
        /// </summary>
        /// <param name="data">Данные для создания событий <see cref="ActionInitiatedBySchedule"/>.</param>
        /// <returns>Событие команды приемнику инициированной расписанием.</returns>
        public ActionInitiatedBySchedule ParseActionInitiatedByScheduleEvent(IDictionary<string, string> data) {
            var e = new ActionInitiatedBySchedule();

            if (data.ContainsAllKeys("0809")) {
                e.ScheduleNumber = data.GetValueAsInt32("0809", 0);
            }

            e.ChannelsActivated = MaskToInts(data.GetValue("0807", null)).ToArray();

            return e;
        }

        /// <summary>
        /// Создает экземпляр <see cref="ActionBlockedBySchedule"/> как событие команды приемнику, заблокированной расписанием.
        /// </summary>
        /// <param name="data">Данные для создания событий <see cref="ActionBlockedBySchedule"/>.</param>
        /// <returns>Событие команды приемнику, заблокированной расписанием.</returns>
        public ActionBlockedBySchedule ParseActionBlockedByScheduleEvent(IDictionary<string, string> data) {
            var e = new ActionBlockedBySchedule {
                BlockedChannelsActivation = MaskToInts(data.GetValue("0807", null)).ToArray()
            };

            return e;
        }

        /// <summary>
        /// Создает экземпляр <see cref="SchedulesDeactivatedFromLocalInterface"/> как событие деактивации расписания работы приёмника с локального интерфейса.
        /// </summary>
        /// <param name="data">Данные для создания событий <see cref="SchedulesDeactivatedFromLocalInterface"/>.</param>
        /// <returns>Событие деактивации расписания работы приёмника с локального интерфейса.</returns>
        public SchedulesDeactivatedFromLocalInterface ParseSchedulesDeactivatedFromLocalInterfaceEvent(IDictionary<string, string> data) {
            var e = new SchedulesDeactivatedFromLocalInterface();

            return e;
        }

        /// <summary>
        /// Создает экземпляр <see cref="ScheduleChanged"/> как событие измененного расписания работы приёмника.
        /// </summary>
        /// <param name="data">Данные для создания событий <see cref="ScheduleChanged"/>.</param>
        /// <returns>Событие измененного расписания работы приёмника.</returns>
        public ScheduleChanged ParseScheduleChangedEvent(IDictionary<string, string> data) {
            var e = new ScheduleChanged();

            if (data.ContainsAllKeys("0809")) {
                e.ScheduleNumber = data.GetValueAsInt32("0809", 0);
            }

            return e;
        }

        /// <summary>
        /// Создает экземпляр <see cref="ScheduleExceptionChanged"/> как событие измененного исключения из расписаний работы приёмника.
        /// </summary>
        /// <param name="data">Данные для создания событий <see cref="ScheduleExceptionChanged"/>.</param>
        /// <returns>Событие измененного исключения из расписаний работы приёмника.</returns>
        public ScheduleExceptionChanged ParseScheduleExceptionChangedEvent(IDictionary<string, string> data) {
            var e = new ScheduleExceptionChanged();

            if (data.ContainsAllKeys("0809")) {
                e.ScheduleExceptionNumber = data.GetValueAsInt32("0809", 0);
            }

            return e;
        }

        /// <summary>
        /// Создает список комманд отправки данных приемнику, которые говорят ему о том, что их отправили.
        /// </summary>
        /// <param name="receiver">Приемник.</param>
        /// <returns>Список комманд.</returns>
        public List<ReceiverCommand> SendPing(Receiver receiver)
        {
            return SendPing(receiver.IsAuthorized);
        }

        /// <summary>
        /// Создает список комманд отправки данных приемнику, которые говорят ему о том, что их отправили.
        /// </summary>
        /// <param name="isAuthorized">Авторизован ли приемник.</param>
        /// <returns>Список комманд.</returns>
        public List<ReceiverCommand> SendPing(bool isAuthorized)
        {
            // Reports to the receiver whether it is authorized: 87 = 1 or 0.
            return ReceiverCommand.Create(ReceiverCommandType.Ping, 
                string.Format("&87={0}", (isAuthorized ? "1" : "0"))
                );
        }

        /// <summary>
        /// Создает список комманд для отправки приемнику с данными о парметрах приемника.
        /// Будут возвратаны следующие cекции параметров: приемник.
        /// </summary>
        /// <param name="receiver">Приемник, параметры которого нужно отправить.</param>
        /// <param name="sendName">Отсылать ли имя приемника.</param>
        /// <returns>Список комманд.</returns>
        public List<ReceiverCommand> SendReceiver(Receiver receiver, bool sendName = true)
        {
            if (receiver is Flex868) {
                var r = (Flex868)receiver;

                var sb = new StringBuilder();

                // Flag bit order must match ParseReceiverData, and the '@' base keeps the
                // character printable.
                int flags = 64;
                if (r.DenyNewRemotes) {
                    flags |= (1 << 0);
                }
                if (r.IsPinActive) {
                    flags |= (1 << 1);
                }
                if (r.DoNotSendOfflineEvents) {
                    flags |= (1 << 2);
                }
                if (r.AutoClockSync) {
                    flags |= (1 << 3);
                }
                if (r.IsSummerTime) {
                    flags |= (1 << 4);
                }
                if (r.AutoSummerTimeChange) {
                    flags |= (1 << 5);
                }

                if (sendName) {
                // The description is cut to 60 characters before escaping, so that '&' and line
                // breaks cannot split the field.
                sb.Append("&0101=" + (r.Description != null ? this.EscapeString(r.Description.SafeSubstring(0, 60)) : ""));
                }
                sb.Append("&0102=" + (r.Pin != null ? r.Pin : ""));
                sb.Append("&0103=" + receiver.FirmwareVersion);
                sb.Append("&0104=" + (byte)receiver.NetworkMode);
                sb.Append("&0105=" + ((char)flags));
                sb.Append("&0106=" + (r.GalacticCode != null ? r.GalacticCode : Flex868.DefaultGalacticCode));

                return ReceiverCommand.Create(ReceiverCommandType.ReceiverData, sb);
            }

            return null;
        }

        /// <summary>
        /// Создает список комманд для отправки приемнику с данными о парметрах каналов приемника.
        /// Будут возвратаны следующие cекции параметров: каналы.
        /// </summary>
        /// <param name="channels">Каналы, настройки которых нужно отправить.</param>
        /// <returns>Список комманд.</returns>
        public List<ReceiverCommand> SendChannel(params ReceiverChannel[] channels)
        {
            List<ReceiverCommand> commands = new List<ReceiverCommand>();

            foreach (var channel in channels) {
                // Only channels 1..4 exist; other numbers are skipped without an error.
                if (channel.Number >= 1 && channel.Number <= 4)
                {
                    StringBuilder sb = new StringBuilder();
                    // Produces prefix "&03".."&06", which is the channel number plus 2, as
                    // expected by ParseReceiverChannel.
                    var channelNumStr = "&0" + (channel.Number + 2);

                    int flags = 64;
                    if (channel.IsActive) {
                        flags |= 0x1;
                    }
                    if (channel.IsDoubleClick) {
                        flags |= 0x2;
                    }

                    sb.Append(channelNumStr + "01=" + (channel.Description != null ? this.EscapeString(channel.Description.SafeSubstring(0, 60)) : ""));
                    sb.Append(channelNumStr + "02=" + (byte)channel.Mode);
                    sb.Append(channelNumStr + "03=" + (this.ActivationTimeToShort(channel.ActivationTime)));
                    sb.Append(channelNumStr + "04=" + ((char)flags));

                    commands.Add(new ReceiverCommand(sb) { Type = ReceiverCommandType.ReceiverChannel });
                }
            }

            return commands;
        }

        /// <summary>
        /// Create a manual or remote controller send package
        /// </summary>
        /// <param name="controllers">Контроллеры.</param>
        public List<ReceiverCommand> SendController(params ReceiverController[] controllers)
        {
            var result = new List<ReceiverCommand>();

            foreach (var c in controllers)
            {
                if (c is ManualControl) {
                    result.AddNullSafe(this.SendManualController(c as ManualControl));
                } else {
                    result.AddNullSafe(this.SendRemoteController(c));
                }
            }

            return result;
        }

        /// <summary>
        /// Create a remote controller send package
        /// </summary>
        /// <param name="controller">Контроллер.</param>
        private ReceiverCommand SendRemoteController(ReceiverController controller)
        {
            var sb = new StringBuilder();
            var flags = 64;
            if (controller.HasRemoteAddLock)
            {
                flags |= (1 << 0);
            }
            if (controller.HasAdministrationLock)
            {
                flags |= (1 << 1);
            }

            sb.Append("&0701=" + controller.Position);
            sb.Append("&0702=" + controller.SerialNumber);

            var bs = new StringBuilder();
            var cs = new StringBuilder();
            var i = 0;
            // Buttons are written in enumeration order into slots 1..N. Button keys get a
            // two-digit suffix, and the channel key i + 18 is always two digits.
            foreach (var b in controller.Buttons)
            {
                i++;
                var buttonKey = "&07" + (i + 2).ToString().PadLeft(2, '0') + "=";
                var channelsKey = "&07" + ((i + 0x12).ToString()) + "=";

                bs.Append(buttonKey + b.Number);
                cs.Append(channelsKey + this.ChannelsToMask(b.Channels));
            }
            // The loop below fills the remaining slots up to 16 with button 0 and an empty mask
            // '@', so slots left from earlier data are overwritten.
            i++;
            for (; i <= 16; i++)
            {
                var buttonKey = "&07" + (i + 2).ToString().PadLeft(2, '0') + "=";
                var channelsKey = "&07" + ((i + 0x12).ToString()) + "=";

                bs.Append(buttonKey + "0");
                cs.Append(channelsKey + '@');
            }
            sb.Append(bs);
            sb.Append(cs);

            sb.Append("&0735=" + (int)ReceiverControllerFactory.ToEnum(controller));
            sb.Append("&0736=" + (char)flags);
            // The controller description field allows 56 characters.
            sb.Append("&0737=" + (controller.Description != null ? this.EscapeString(controller.Description.SafeSubstring(0, 56)) : ""));

            return new ReceiverCommand(sb) {
                Type = ReceiverCommandType.RemoteController,
                DetailedTag = string.Format("{0}.{1}", ReceiverCommandType.RemoteController, controller.Id)
            };
        }
        /// <summary>
        /// Create a manual control send package
        /// </summary>
        /// <param name="controller">Ручное управление.</param>
        private ReceiverCommand SendManualController(ManualControl controller)
        {
            var button = controller.Buttons.FirstOrDefault();
            var sb = new StringBuilder();

            if (button != null)
            {
                // 'P' takes the place of the channel mask for signalization mode.
                char channelsMask = (button.IsSignalizationMode)
                                      ? 'P'
                                      : this.ChannelsToMask(button.Channels);

                sb.Append("&0201=" + channelsMask);
                // Whole seconds are expected here. TotalSeconds can include a fraction, which
                // would then be written as is.
                sb.Append("&0202=" + button.ActivationTime.TotalSeconds);
                sb.Append("&0203=" + (button.UseAscendingSlope ? "0" : "1"));
                sb.Append("&0204=" + button.InputStatusDescription);
                sb.Append("&0205=" + button.InputStatusActiveDescription);
                sb.Append("&0206=" + button.InputStatusInactiveDescription);
            }
            else
            {
                // Without a button, defaults are sent: no channels, zero time, ascending slope,
                // and "INPUT" as the input label.
                sb.Append("&0201=" + "@");
                sb.Append("&0202=" + "0");
                sb.Append("&0203=" + "0");
                sb.Append("&0204=" + "INPUT");
                sb.Append("&0205=" + "");
                sb.Append("&0206=" + "");
            }

            return new ReceiverCommand(sb) { 
                Type = ReceiverCommandType.ManualController
            };
        }

        /// <summary>
        /// Создает список комманд для отправки приемнику с данными о произошедших событиях.
        /// Будут возвратаны следующие cекции параметров: события.
        /// </summary>
        /// <param name="events">События.</param>
        /// <returns>Список комманд.</returns>
        public List<ReceiverCommand> SendEvent(params ReceiverEvent[] events)
        {
            var list = new List<ReceiverCommand>();
            foreach (var e in events)
            {
                list.AddNullSafe(SendOneEvent(e));
            }

            return list;
        }

        /// <summary>
        /// Создает список комманд для отправки приемнику с данными о расписаниях работы приемника.
        /// Будут возвратаны следующие cекции параметров: расписания.
        /// </summary>
        /// <param name="receiverSchedules">Расписания, настройки которых нужно отправить.</param>
        /// <returns>Список комманд.</returns>
        public List<ReceiverCommand> SendSchedule(params ReceiverSchedule[] receiverSchedules)
        {
            if (receiverSchedules == null || receiverSchedules.Length < 1)
            {
                return new List<ReceiverCommand>();
            }
            var result = new List<ReceiverCommand>();

            // Schedules are sent in ascending number order.
            receiverSchedules = receiverSchedules.OrderBy(x => x.Number).ToArray();
            
            foreach (var s in receiverSchedules)
            {
                var sb = new StringBuilder();
                const int baseChar = 64;

                // 0D01 Номер расписания
                sb.Append("&0D01=").Append(s.Number);

                // Removal sends the number with every other field empty; the parser reads this
                // same shape as an empty schedule.
                if (s.RemovePending)
                {
                    // 0D02 Наименование
                    // 0D03 Активность
                    // 0D04 Время
                    // 0D05 Дни недели, по которым расписание включено
                    // 0D06 Действие
                    // 0D07 Номер канала
                    // 0D08 Исключения
                    sb.Append("&0D02=");
                    sb.Append("&0D03=");
                    sb.Append("&0D04=");
                    sb.Append("&0D05=");
                    sb.Append("&0D06=");
                    sb.Append("&0D07=");
                    sb.Append("&0D08=");
                } else {
                    // 0D02 Наименование    Строка
                    // 0D03 Активность	    Целое, 0 = выключено, 1 = включено
                    // 0D04 Время           Строка в виде ччмм, где чч - часы, мм - минуты
                    // 0D05 Дни недели, по которым расписание включено	Строка из цифр номеров дней недели
                    // 0D06 Действие    Целое
                    // 0D07	Номер канала	Целое
                    // 0D08	Исключения: номера исключений, которые включены в расписании. 	Три символа, каждый — 64 + битовая маска шести исключений
                    sb.Append("&0D02=").Append(this.EscapeString(s.Description));
                    sb.Append("&0D03=").Append(s.IsActive ? "1" : "0");
                    // "hhmm" uses the hours component, so 07:30 is written as "0730".
                    sb.Append("&0D04=").Append(s.Time.ToString(@"hhmm"));

                    sb.Append("&0D05=");
                    foreach (var t in (DaysOfWeek[])Enum.GetValues(typeof(DaysOfWeek)))
                    {
                        var dayFlag = (short)t;
                        if ((s.DaysOfWeek & t) == t)
                        {
                            // Log2 of a single-day flag gives its digit. For example, the flag
                            // value 8 writes "3", the inverse of the parsing above.
                            sb.Append(Math.Log(dayFlag, 2));
                        }
                    }

                    sb.Append("&0D06=").Append((int)s.Action);

                    sb.Append("&0D07=").Append(s.Channel?.Number.ToString() ?? "");

                    sb.Append("&0D08=");
                    
                    int n1 = baseChar;//1, 2, 3, 4, 5, 6
                    int n2 = baseChar;//7, 8, 9, 10, 11, 12
                    int n3 = baseChar;//13, 14, 15, 16
                    
                    foreach (var index in s.ExceptionRelations.Select(x => x.ScheduleException.Number))
                    {
                        // Numbers 1–6, 7–12 and 13–16 fill the three characters, as in parsing.
                        // Exception 8 sets bit 2 of n2, giving 'B'.
                        if (index <= 6)
                        {
                            n1 |= ((int)Math.Pow(2, index - 1));
                        }
                        else if (index <= 12)
                        {
                            n2 |= (int)Math.Pow(2, index - 7);
                        }
                        else if (index <= 16)
                        {
                            n3 |= (int)Math.Pow(2, index - 13);
                        }
                    }

                    sb.Append($"{((char)n1)}{((char)n2)}{((char)n3)}");
                }

                var command = new ReceiverCommand(sb) {
                    Type = ReceiverCommandType.ReceiverSchedule
                };
                result.Add(command);
            }

            return result;
        }

        /// <summary>
        /// Создает список комманд для отправки приемнику с данными об очистке расписаний работы приемника.
        /// Будут возвратаны следующие cекции параметров: расписания.
        /// </summary>
        /// <param name="receiverScheduleNumbers">Расписания, требующие очистки.</param>
        /// <returns>Список комманд.</returns>
        public List<ReceiverCommand> SendScheduleClear(params int[] receiverScheduleNumbers)
        {
            if (receiverScheduleNumbers == null || receiverScheduleNumbers.Length < 1)
            {
                return new List<ReceiverCommand>();
            }
            var result = new List<ReceiverCommand>();

            foreach (var n in receiverScheduleNumbers)
            {
                var sb = new StringBuilder();
                sb.Append("&0D01=").Append(n);
                sb.Append("&0D02=");
                sb.Append("&0D03=");
                sb.Append("&0D04=");
                sb.Append("&0D05=");
                sb.Append("&0D06=");
                sb.Append("&0D07=");
                sb.Append("&0D08=");

                result.Add(new ReceiverCommand(sb) {
                    Type = ReceiverCommandType.ReceiverSchedule
                });
            }

            return result;
        }

        /// <summary>
        /// Создает список комманд для отправки приемнику с данными об исключениях из расписаний работы приемника.
        /// Будут возвратаны следующие cекции параметров: исключения.
        /// </summary>
        /// <param name="receiverScheduleExceptions">Исключения, настройки которых нужно отправить.</param>
        /// <returns>Список комманд.</returns>
        public List<ReceiverCommand> SendScheduleException(params ReceiverScheduleException[] receiverScheduleExceptions)
        {
            if (receiverScheduleExceptions == null || receiverScheduleExceptions.Length < 1)
            {
                return new List<ReceiverCommand>();
            }

            var result = new List<ReceiverCommand>();
            receiverScheduleExceptions = receiverScheduleExceptions.OrderBy(x => x.Number).ToArray();

            foreach (var se in receiverScheduleExceptions) {
                var sb = new StringBuilder();
                // 0E01 Номер исключения расписаний от #1 до #16 для записи
                sb.Append("&0E01=").Append(se.Number);

                // Removal leaves every field after the number empty.
                if (se.RemovePending)
                {
                    // 0E02 Описание
                    // 0E03 Начало
                    // 0E04 Окончание
                    // 0E05 Остальные флаги
                    sb.Append("&0E02=");
                    sb.Append("&0E03=");
                    sb.Append("&0E04=");
                    sb.Append("&0E05=");
                } 
                else
                {
                    // 0E02 Описание Строка
                    // 0E03 Начало Строка ГГГГММДД
                    // 0E04 Окончание Строка ГГГГММДД
                    // 0E05 Остальные флаги, нумерация с 1 бит справа - налево
                    // Бит 1 - Каждый год
                    const int baseChar = 64;
                    var n = baseChar;

                    if (se.EveryYear) {
                        n |= (0x1 << 0);
                    }
                    
                    sb.Append("&0E02=").Append(this.EscapeString(se.Description));
                    // Dates are written as yyyyMMdd, matching ParseReceiverScheduleException.
                    sb.Append("&0E03=").Append(se.StartDate.ToString(@"yyyyMMdd"));
                    sb.Append("&0E04=").Append(se.EndDate.ToString(@"yyyyMMdd"));
                    sb.Append("&0E05=").Append((char)n);
                }

                var command = new ReceiverCommand(sb) {
                    Type = ReceiverCommandType.ReceiverScheduleException,
                };
                result.Add(command);
            }

            return result;
        }

        /// <summary>
        /// Создает список комманд для отправки приемнику с данными об очистке исключений из расписаний работы приемника.
        /// Будут возвратаны следующие cекции параметров: исключения.
        /// </summary>
        /// <param name="receiverScheduleExceptionNumbers">Исключения, требующие очистки.</param>
        /// <returns>Список комманд.</returns>
        public List<ReceiverCommand> SendScheduleExceptionClear(params int[] receiverScheduleExceptionNumbers)
        {
            if (receiverScheduleExceptionNumbers == null || receiverScheduleExceptionNumbers.Length < 1)
            {
                return new List<ReceiverCommand>();
            }
            var result = new List<ReceiverCommand>();

            foreach (var n in receiverScheduleExceptionNumbers)
            {
                var sb = new StringBuilder();
                sb.Append("&0E01=").Append(n);
                sb.Append("&0E02=");
                sb.Append("&0E03=");
                sb.Append("&0E04=");
                sb.Append("&0E05=");

                result.Add(new ReceiverCommand(sb) {
                    Type = ReceiverCommandType.ReceiverScheduleException
                });
            }

            return result;
        }

        /// <summary>
        /// Создает команды для отправки приемнику с данными о произошедших событиях.
        /// </summary>
        /// <param name="e">Событие.</param>
        /// <returns>Комманда для отправки.</returns>
        private ReceiverCommand SendOneEvent(ReceiverEvent e)
        {
            // Only events with an inner id from 1 to 49999 are sent; others yield null and are
            // skipped by SendEvent.
            if (e.InnerId > 0 && e.InnerId < 50000) {

                #region Заполнение поля данных

                var data = new StringBuilder();
                int typeNumber = 0; // тип

                //Определение типа для отправки
                var eventType = ReceiverEventFactory.ToEnum(e);
                // Types without a mapping keep 0.
                switch (eventType) {
                    default:
                        typeNumber = 0;
                        break;
                    case ReceiverEventType.RemoteControllerUsed:
                        typeNumber = 1;
                        break;
                    case ReceiverEventType.UnknownRemoteControllerUsed:
                        typeNumber = 1;
                        break;
                    case ReceiverEventType.VirtualRemoteControllerUsed:
                        typeNumber = 1;
                        break;
                    case ReceiverEventType.RemoteControllerAdded:
                        typeNumber = 2;
                        break;
                    case ReceiverEventType.RemoteControllerRemoved:
                        typeNumber = 3;
                        break;
                    case ReceiverEventType.RemoteConnectionEstablished:
                        typeNumber = 4;
                        break;
                    case ReceiverEventType.LocalConnectionEstablished:
                        typeNumber = 5;
                        break;
                    case ReceiverEventType.ManualControlUsed:
                        typeNumber = 6;
                        break;
                    case ReceiverEventType.MenuAccessed:
                        typeNumber = 7;
                        break;
                    case ReceiverEventType.PinViolationDetected:
                        typeNumber = 8;
                        break;
                    case ReceiverEventType.SynchronizationEnd:
                        break;
                    case ReceiverEventType.AllRemoteControllersRemoved:
                        typeNumber = 9;
                        break;
                    case ReceiverEventType.AllEventsRemoved:
                        break;
                    case ReceiverEventType.BackupCreated:
                        break;
                    case ReceiverEventType.ReceiverFormatted:
                        typeNumber = 10;
                        break;
                    case ReceiverEventType.ReceiverRestarted:
                        typeNumber = 11;
                        break;
                }

                var serialNumber = "";
                var buttonNumber = "";
                var channelsMask = "";
                var batteryFlag = "";
                var position = "";
                var controllerType = "";

                if (e is AbstractRemoteControllerEvent) {
                    var ev = (AbstractRemoteControllerEvent)e;
                    serialNumber = ev.SerialNumber.ToString();
                    controllerType = ((int)ev.RemoteControllerType).ToString();

                    position = ev.Position.ToString();

                    if (e is RemoteControllerUsed) {
                        var eu = (RemoteControllerUsed)e;
                        buttonNumber = eu.ButtonNumber.ToString();
                        channelsMask = IntsToFlags(eu.ChannelsActivated).ToString();
                        // Bit 0 of the battery character on the '@' base means "good", as the
                        // parser reads it.
                        batteryFlag = ((char)(0x40 | (eu.BatteryState == RemoteControllerBatteryState.Ok ? 1 : 0))).ToString();
                    }

                } else if (e is AbstractConnectionEvent) {
                    serialNumber = ((AbstractConnectionEvent)e).MachineId;
                }

                if (e is ManualControlUsed) {
                    var me = (ManualControlUsed)e;
                    channelsMask = IntsToFlags(me.ChannelsActivated).ToString();
                }

                data.Append("&0801=" + e.InnerId.ToString());
                data.Append("&0802=" + e.Timestamp.ToString("ddMMyyyy"));
                data.Append("&0803=" + e.Timestamp.ToString("HHmmss"));
                data.Append("&0804=" + typeNumber.ToString());
                data.Append("&0805=" + serialNumber);
                data.Append("&0806=" + buttonNumber);
                data.Append("&0807=" + channelsMask);
                data.Append("&0808=" + batteryFlag);
                data.Append("&0809=" + position);
                data.Append("&0810=" + controllerType);

                #endregion

                return new ReceiverCommand(data) { Type = ReceiverCommandType.ReceiverEvent };
            }

            return null;
        }

        /// <summary>
        /// Запрос активации каналов канал с номерами каналов.
        /// </summary>
        /// <param name="fullPhoneNumber">Полный номер телефона. Строка в виде +71234567890, в качестве первого разделителя должно быть использовано "+", остальное цифры.</param>
        /// <param name="channels">Каналы.</param>
        /// <returns>Сформированные комманды.</returns>
        public List<ReceiverCommand> RequestChannelActivationFromClip(string fullPhoneNumber, params ReceiverChannel[] channels)
        {
            return this.RequestChannelActivationFromClip(fullPhoneNumber, channels.Select(rc => rc.Number).ToArray());
        }

        /// <summary>
        /// Запрос активации каналов канал с номерами каналов.
        /// </summary>
        /// <param name="fullPhoneNumber">Полный номер телефона. Строка в виде +71234567890, в качестве первого разделителя должно быть использовано "+", остальное цифры.</param>
        /// <param name="channels">Номера каналов.</param>
        /// <returns>Сформированные комманды.</returns>
        public List<ReceiverCommand> RequestChannelActivationFromClip(string fullPhoneNumber, params int[] channels) {
            // Null becomes "0".
            fullPhoneNumber = fullPhoneNumber ?? "0";
            
            long res;
            // A number that does not parse is sent as zero. The leading "+" is accepted by the
            // default integer parse.
            long.TryParse(fullPhoneNumber, out res);
            // The number is sent as 16 hex digits: +71234567890 parses to 71234567890, which is
            // then padded to 16 digits.
            string phoneNumeric = res.ToString("X").PadLeft(16, '0');

            return ReceiverCommand.Create(ReceiverCommandType.ChannelActivation,
                string.Format("&81={0}{1}", ((char)(this.IntsToFlags(channels) + 32)), phoneNumeric)
                );
        }

        /// <summary>
        /// Запрос активации каналов канал с номерами каналов.
        /// </summary>
        /// <param name="virtualControllerSerialNumber">Серийный номер виртуального контроллера <see cref="ReceiverController"/>, если используется. В противном случае задайте <c>null</c>.</param>
        /// <param name="channels">Каналы.</param>
        /// <returns>Сформированные комманды.</returns>
        public List<ReceiverCommand> RequestChannelActivation(string virtualControllerSerialNumber = null, params ReceiverChannel[] channels)
        {
            var intChannels = new List<int>(); // 1, 3
            foreach (var c in channels) {
                intChannels.Add(c.Number);
            }

            return this.RequestChannelActivation(virtualControllerSerialNumber, intChannels.ToArray());
        }

        /// <summary>
        /// Запрос активации каналов канал с номерами каналов.
        /// </summary>
        /// <param name="virtualControllerSerialNumber">Серийный номер виртуального контроллера <see cref="ReceiverController"/>, если используется. В противном случае задайте <c>null</c>.</param>
        /// <param name="channels">Номера каналов.</param>
        /// <returns>Сформированные комманды.</returns>
        public List<ReceiverCommand> RequestChannelActivation(string virtualControllerSerialNumber = null, params int[] channels) {
            return ReceiverCommand.Create(ReceiverCommandType.ChannelActivation, 
                string.Format("&81={0}{1}", this.IntsToFlags(channels), (virtualControllerSerialNumber != null ? virtualControllerSerialNumber : ""))
                );
        }

        /// <summary>
        /// Создает список с коммандами на удаление контроллеров.
        /// </summary>
        /// <param name="controllers">Котроллеры.</param>
        /// <returns>Список с установленными коммандами для отправки.</returns>
        public List<ReceiverCommand> RequestControllerRemove(params ReceiverController[] controllers)
        {
            var intPositions = new List<int>(); // 1, 3
            foreach (var c in controllers) {
                intPositions.Add(c.Position);
            }

            return this.RequestControllerRemove(intPositions.ToArray());
        }

        /// <summary>
        /// Создает список с коммандами на удаление контроллеров.
        /// </summary>
        /// <param name="controllers">Индексы контроллеров.</param>
        /// <returns>Список с установленными коммандами для отправки.</returns>
        public List<ReceiverCommand> RequestControllerRemove(params int[] controllers)
        {
            var result = new List<ReceiverCommand>();

            foreach (var c in controllers)
            {
                result.Add(new ReceiverCommand("&86=" + c) {Type = ReceiverCommandType.RemoveController});
            }

            return result;
        }

        /// <summary>
        /// Создает список с коммандами на сброс (очистку) всех пультов ДУ, кроме виртуальных.
        /// </summary>
        /// <returns>Список с установленными коммандами для отправки.</returns>
        public List<ReceiverCommand> RequestAllRemoteControllersRemove()
        {
            // The order is fixed: A and V are informational, and only the last command has the
            // type that tracks completion.
            return new List<ReceiverCommand>() {
                new ReceiverCommand("&86=A") { Type = ReceiverCommandType.NotImportant },
                new ReceiverCommand("&86=V") { Type = ReceiverCommandType.NotImportant },
                new ReceiverCommand("&86=X") { Type = ReceiverCommandType.RemoveAllControllers }
            };
        }

        /// <summary>
        /// Создает список с коммандами на очистку всех расписаний.
        /// </summary>
        /// <param name="r">Приемник.</param>
        /// <param name="forceAll">Нужно ли очищать все расписания, даже те, которых нет в памяти приемника r.</param>
        /// <returns>Список с установленными коммандами для отправки.</returns>
        public List<ReceiverCommand> RequestAllSchedulesRemove(Receiver r, bool forceAll = false)
        {
            // With forceAll, every slot 1..NumberOfSchedules is cleared, not only those known
            // locally.
            var numbers = forceAll 
                            ? Enumerable.Range(1, r.NumberOfSchedules).ToArray()
                            : r.Schedules.Select(x => x.Number).ToArray();

            return this.SendScheduleClear(numbers);
        }

        /// <summary>
        /// Создает список с коммандами на очистку всех графов исключений расписаний.
        /// </summary>
        /// <param name="r">Приемник.</param>
        /// <param name="forceAll">Нужно ли очищать все исключения расписаний, даже те, которых нет в памяти приемника r.</param>
        /// <returns>Список с установленными коммандами для отправки.</returns>
        public List<ReceiverCommand> RequestAllScheduleExceptionsRemove(Receiver r, bool forceAll = false)
        {
            var numbers = forceAll
                            ? Enumerable.Range(1, r.NumberOfScheduleExceptions).ToArray()
                            : r.ScheduleExceptions.Select(x => x.Number).ToArray();

            return this.SendScheduleExceptionClear(numbers);
        }

        /// <summary>
        /// Создает список с коммандами на обновление времени приемника.
        /// </summary>
        /// <returns>Список с установленными коммандами для отправки.</returns>
        public List<ReceiverCommand> RequestClockUpdate() {
            return ReceiverCommand.Create(ReceiverCommandType.RequestClockUpdate, "&84=");
        }

        /// <summary>
        /// Запрос установки подключения приемника к указанной wifi-сети.
        /// </summary>
        /// <param name="ssid">SSID.</param>
        /// <param name="password">Пароль.</param>
        /// <param name="mac">MAC-адрес WiFi-модема требуемой точки доступа; опционально.</param>
        /// <param name="ip">IP-адрес WiFi-модема, если включено использование статических параметров; опционально.</param>
        /// <param name="gateway">Основной шлюз WiFi-модема если включено использование статических параметров; опционально.</param>
        /// <param name="netmask">Маска подсети, если включено использование статических параметров; опционально.</param>
        /// <returns>Комманды.</returns>
        public List<ReceiverCommand> RequestConnectToNetwork(string ssid, string password, string mac = null, string ip = null, string gateway = null, string netmask = null)
        {
            var sb = new StringBuilder();

            sb.Append("&0C01=").Append(ssid);
            sb.Append("&0C02=").Append(password);
            sb.Append("&0C03=");
            if (!string.IsNullOrEmpty(mac)) {
                sb.Append(mac);
            }
            sb.Append("&0C04=");
            if (!string.IsNullOrEmpty(ip)) {
                sb.Append(ip);
            }
            sb.Append("&0C05=");
            if (!string.IsNullOrEmpty(gateway)) {
                sb.Append(gateway);
            }
            sb.Append("&0C06=");
            if (!string.IsNullOrEmpty(netmask)) {
                sb.Append(netmask);
            }

            return ReceiverCommand.Create(ReceiverCommandType.RequestConnectToNetwork, sb.ToString());
        }

        /// <summary>
        /// Создает список с коммандами на сброс (очистку) всех событий.
        /// </summary>
        /// <returns>Список с установленными коммандами для отправки.</returns>
        public List<ReceiverCommand> RequestAllEventsRemove()
        {
            return ReceiverCommand.Create(ReceiverCommandType.RemoveAllEvents, "&0A50=1");
        }
        
        /// <summary>
        /// Отменяет запущенную синхронизацию. Сущность может считаться синхронизированной, когда полностью получены все секции параметров.
        /// </summary>
        /// <returns>Список комманд для отправки.</returns>
        public List<ReceiverCommand> CancelFetch()
        {
            // SyncData.Nothing, encoded on the '@' base, stops a running sync.
            return ReceiverCommand.Create(ReceiverCommandType.CancelSync, 
                string.Format("&82={0}", CreateFlag((int)SyncData.Nothing))
                );
        }

        /// <summary>
        /// Синхронизирует конкретную сущность для памяти менеджера с памятью на приемнике.
        /// </summary>
        /// <param name="what">Сущность для синхронизации.</param>
        /// <returns>Список комманд для отправки.</returns>
        public List<ReceiverCommand> Fetch(SyncData what = SyncData.All)
        {
            return ReceiverCommand.Create(ReceiverCommandType.Sync, 
                string.Format("&82={0}", CreateFlag((int)what))
                );
        }

        /// <summary>
        /// Синхронизация конкретной сущности "конфигурация".
        /// Синхронизирует конкретную сущность для памяти менеджера с памятью на приемнике.
        /// </summary>
        /// <returns>Список комманд для отправки.</returns>
        public List<ReceiverCommand> FetchConfiguration()
        {
            return ReceiverCommand.Create(ReceiverCommandType.Sync, 
                string.Format("&82={0}", CreateFlag((int)SyncData.Configuration))
                );
        }

        /// <summary>
        /// Синхронизация конкретной сущности "канал".
        /// Синхронизирует конкретную сущность для памяти менеджера с памятью на приемнике.
        /// </summary>
        /// <returns>Список комманд для отправки.</returns>
        public List<ReceiverCommand> FetchChannels()
        {
            return ReceiverCommand.Create(ReceiverCommandType.Sync, 
                string.Format("&82={0}", CreateFlag((int)SyncData.Channels))
                );
        }

        /// <summary>
        /// Синхронизация конкретной сущности "контроллер".
        /// Синхронизирует конкретную сущность для памяти менеджера с памятью на приемнике.
        /// </summary>
        /// <returns>Список комманд для отправки.</returns>
        public List<ReceiverCommand> FetchControllers()
        {
            return ReceiverCommand.Create(ReceiverCommandType.Sync, 
                string.Format("&82={0}", CreateFlag((int)SyncData.Controllers))
                );
        }

        /// <summary>
        /// Синхронизация конкретной сущности "событие".
        /// Синхронизирует конкретную сущность для памяти менеджера с памятью на приемнике.
        /// </summary>
        /// <returns>Список комманд для отправки.</returns>
        public List<ReceiverCommand> FetchEvents()
        {
            return ReceiverCommand.Create(ReceiverCommandType.Sync, 
                string.Format("&82={0}", CreateFlag((int)SyncData.Events))
                );
        }

        /// <summary>
        /// Синхронизация конкретной сущности "список найденных сетей".
        /// Синхронизирует конкретную сущность для памяти менеджера с памятью на приемнике.
        /// </summary>
        /// <returns>Список комманд для отправки.</returns>
        public List<ReceiverCommand> FetchNetworks()
        {
            return ReceiverCommand.Create(ReceiverCommandType.Sync, 
                string.Format("&82={0}", CreateFlag((int)SyncData.Networks))
                );
        }
        
        /// <summary>
        /// Получение расписаний.
        /// Синхронизирует конкретную сущность для памяти менеджера с памятью на приемнике.
        /// </summary>
        /// <returns>Список комманд для отправки.</returns>
        public List<ReceiverCommand> FetchSchedulers() {
            return ReceiverCommand.Create(ReceiverCommandType.Sync,
                string.Format("&82={0}", CreateFlag((int)SyncData.Schedulers)));
        }

        /// <summary>
        /// Синхронизирует конкретные каналы с и памяти менеджера с памятью приемника.
        /// </summary>
        /// <param name="channels">Каналы.</param>
        /// <returns>Список комманд для отправки.</returns>
        public List<ReceiverCommand> FetchChannel(params ReceiverChannel[] channels)
        {
            var intChannels = new List<int>(); // 1, 3
            foreach (var c in channels) {
                intChannels.Add(c.Number);
            }

            return this.FetchChannel(intChannels.ToArray());
        }
        
        /// <summary>
        /// Синхронизирует конкретные каналы с и памяти менеджера с памятью приемника.
        /// Метод <see cref="FetchChannel(int[])"/> для протокола Flex868 не реализуем.
        /// </summary>
        /// <param name="channels">Каналы.</param>
        /// <returns>Список комманд для отправки.</returns>
        public List<ReceiverCommand> FetchChannel(params int[]  channels) {
            throw new NotSupportedException("NotSupportedWithFlex868Protocol");
        }

        /// <summary>
        /// Синхронизирует конкретные каналы с и памяти менеджера с памятью приемника.
        /// </summary>
        /// <param name="controllers">Контроллеры.</param>
        /// <returns>Список комманд для отправки.</returns>
        public List<ReceiverCommand> FetchController(params ReceiverController[] controllers)
        {
            var intPositions = new List<int>(); // 1, 3
            foreach (var c in controllers) {
                intPositions.Add(c.Position);
            }

            return this.FetchController(intPositions.ToArray());
        }

        /// <summary>
        /// Синхронизирует конкретные контроллеры с и памяти менеджера с памятью приемника.
        /// </summary>
        /// <param name="controllers">Индексы контроллеров.</param>
        /// <returns>Список комманд для отправки.</returns>
        public List<ReceiverCommand> FetchController(params int[] controllers)
        {
            var result = new List<ReceiverCommand>();

            foreach (var c in controllers)
            {
                result.Add(new ReceiverCommand("&67=" + c) { Type = ReceiverCommandType.FetchController });
            }

            return result;
        }

        /// <summary>
        /// Синхронизирует конкретные события с и памяти менеджера с памятью приемника.
        /// </summary>
        /// <param name="events">События.</param>
        /// <returns>Список комманд для отправки.</returns>
        public List<ReceiverCommand> FetchEvent(params ReceiverEvent[] events)
        {
            var innerIdEvents = new List<long>();
            
            foreach (var e in events) {
                innerIdEvents.Add(e.InnerId);
            }

            return this.FetchEvent(innerIdEvents.ToArray());
        }

        /// <summary>
        /// Синхронизирует конкретные события с и памяти менеджера с памятью приемника.
        /// </summary>
        /// <param name="events">Внутренние номера событий.</param>
        /// <returns>Список комманд для отправки.</returns>
        public List<ReceiverCommand> FetchEvent(params long[] events)
        {
            var result = new List<ReceiverCommand>();

            foreach (var innerEventIdLong in events) {
                // The receiver event id is narrowed to int; SendOneEvent limits outgoing ids to
                // below 50000.
                var innerEventId = (int)innerEventIdLong;
                result.Add(new ReceiverCommand("&68=" + innerEventId) { Type = ReceiverCommandType.FetchEvent });
            }

            return result;
        }

        /// <summary>
        /// Переключает приемник в режим Bootloader.
        /// </summary>
        /// <returns>Список комманд для отправки.</returns>
        public List<ReceiverCommand> StartBootloadMode()
        {
            return ReceiverCommand.Create(ReceiverCommandType.StartBootloadMode, 
                "&9901=0"
                );
        }

        /// <summary>
        /// Читает указанную страницу памяти в режиме Bootloader. 
        /// В ответ приходит <see cref="Receiver.EventReceived"/> от <see cref="ReadedCodeBlock"/>.
        /// </summary>
        /// <param name="address">Адрес в байтах, начиная с которого нужно читать страницу в 256 байт.
        /// <para>Нечетные адреса округляются вниз до четного, так как приемник адресует память полусловами.</para>
        /// </param>
        /// <returns>Список комманд для отправки.</returns>
        public List<ReceiverCommand> ReadBootloadCode(int address)
        {
            var bytesAddr = this.EncodeBootloaderAddress(address);

            return ReceiverCommand.Create(ReceiverCommandType.ReadBootloadCode,
                "&9901=1&9902=" + bytesAddr
                );
        }

        /// <summary>
        /// Записывает указанную страницу памяти в режиме Bootloader.
        /// В ответ приходит <see cref="Receiver.EventReceived"/> от <see cref="CodeBlockReceivedEvent"/>.
        /// </summary>
        /// <param name="address">Адрес в байтах, начиная с которого нужно записать страницу в 256 байт.
        /// <para>Нечетные адреса округляются вниз до четного, так как приемник адресует память полусловами.</para>
        /// </param>
        /// <param name="data">Данные для записи - 128 полусловий.</param>
        /// <returns>Список комманд для отправки.</returns>
        public List<ReceiverCommand> WriteBootloadCode(int address, byte[] data)
        {
            var bytesAddr = this.EncodeBootloaderAddress(address);
            var bytesData = data.ToHexString();

            return ReceiverCommand.Create(ReceiverCommandType.WriteBootloadCode, 
                "&9901=2&9902=" + bytesAddr + "&9903=" + bytesData
                );
        }

        /// <summary>
        /// Очищает всю доступную память приемника в режиме Bootloader.
        /// В ответ приходит <see cref="Receiver.EventReceived"/> от <see cref="ErasedMemoryEvent"/>.
        /// </summary>
        /// <returns>Список комманд для отправки.</returns>
        public List<ReceiverCommand> EraseBootloadCode()
        {
            return ReceiverCommand.Create(ReceiverCommandType.EraseBootloadCode,
                "&9901=3"
                );
        }

        /// <summary>
        /// Выходит из режима Bootloader.
        /// </summary>
        /// <returns>Список комманд для отправки.</returns>
        public List<ReceiverCommand> ExitBootloadMode()
        {
            return ReceiverCommand.Create(ReceiverCommandType.ExitBootloadMode,
                "&9901=8"
                );
        }

        /// <summary>
        /// Конвертит адрес памяти для команд Bootloader в необходимый протоколом формат.
        /// </summary>
        /// <param name="address">Адрес для конвертации.</param>
        /// <returns>Адрес в строковом представлении.</returns>
        protected string EncodeBootloaderAddress(int address){
            // The receiver addresses 16-bit words, so the byte address is halved and written as 6
            // upper-case hex digits. For example, byte 512 becomes "000100".
            return (address / 2).ToString("x2").PadLeft(6, '0').ToUpper();
        }
    }
}
