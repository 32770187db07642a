/*
 * Compresses a byte array with an LZSS-style scheme and restores it. Compression walks the input
 * once and, at each position, picks a run of one byte, a back-reference found through a 4096-slot
 * hash of recent positions, or a literal. Each choice is recorded as one bit in a 16-bit flag word
 * placed ahead of every group of up to 16 items. Byte 0 of the output is FLAG_COMPRESS, or
 * FLAG_COPIED with the raw bytes following when the encoding grows past the input length.
 * Decompression reads the flag words back to replay the items.
 */
namespace Telveria.Common.Zip
{
    /// <summary>
    /// Алгоритм по LZSS
    /// </summary>
    internal static class LCompress
    {
        const byte FLAG_COPIED = 1 << 7;
        const byte FLAG_COMPRESS = 1 << 6;

        /// <summary>
        /// Описание структуры конечного файла <br/>
        /// uchar	header; //Компрессия или нет<br/>
        /// или<br/>
        /// 0,ushort lenflag...<br/>
        /// int[4095]+4 = хэш на предмет поиска похожей последовательности<br/> 
        /// </summary>
        /// <param name="source"></param>
        /// <param name="pos"></param>
        /// <param name="hash"></param>
        /// <param name="size"></param>
        /// <returns></returns>
        static bool GetMatch(byte[] source, int x, int[] hash, ref uint size, ref int pos)
        {
            // Hashes up to three bytes at x into a 12-bit slot, stores x there and compares
            // forward from the position the slot held. A match counts only if it starts at most
            // 4095 bytes back and runs 3 to 18 bytes, so the distance fits 12 bits and the length
            // minus 3 fits 4 bits. A hash collision only makes the comparison shorter or fail.
            int textMax = source.Length;

            // генерируем хэш
            ushort hap;
            if ((x + 2 < textMax))
                hap = (ushort)(((40543L * ((((source[x] << 4) ^ source[x + 1]) << 4) ^ source[x + 2])) >> 4) & 0xFFF);
            else if (x + 1 < textMax)
                hap = (ushort)((40543L * (((source[x] << 4) ^ source[x + 1]) << 4) >> 4) & 0xFFF);
            else
                hap = (ushort)((40543L * ((source[x] << 4) << 4) >> 4) & 0xFFF);
            // считываем вложение локальных позиций в файле для похожей hap
            pos = hash[hap];
            // сохраняем в хэше локальную позицию x
            hash[hap] = x;
            // достигли предыдущего места с похожим хэшом
            if ((pos != -1) && (x - pos < 0x1000))  // ограничение это диапазон 4кб для offset
            {
                // цикл поиска похожей строки
                for (size = 0; (x + size < textMax) && (size < 18) && (source[x + size] == source[pos + size]); size++) ;
                if (size >= 3)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Потоковая компрессия данных
        /// </summary>
        /// <param name="source">Данные для компрессии</param>
        /// <returns>Компремированные данные</returns>
        public static byte[] Compression(byte[] source, int maxSize)
        {
            System.Collections.Generic.List<byte> dest = new System.Collections.Generic.List<byte>();
            // Only the first min(maxSize, source.Length) bytes are encoded.
            uint result = (uint)maxSize;
            int[] hash = new int[4096];			// при совпадении placeholder сохраняет индекс, именно это и нужно
            uint i;
            int found = 0;
            byte it = 0;
            uint dh = 0;

            uint x = 0, ix = 0;
            // flagpos is where the current block's flag word goes, and itroll is the next free
            // output byte, starting at 3 after the format byte and the first reserved word.
            uint flagpos = 1;
            uint itroll = 3;

            if (result > source.Length)
                result = (uint)source.Length;

            // инициализация
            for (i = 0; i < 4096; i++)
                hash[i] = -1;
            // инициализируем флаг компрессии
            if (0 >= dest.Count)
            {
                dest.Add(0);
            }
            dest[0] = FLAG_COMPRESS;
            // Also stops once the output passes the input length, so the copy fallback below takes
            // over.
            for (; (ix < result) && (itroll <= result); it++)
            {
                // After 16 items the finished word is stored at flagpos and two bytes at itroll
                // are reserved for the next block.
                if (it > 15) // ограничение для ushort
                {
                    while (flagpos >= dest.Count)
                        dest.Add(0);
                    dest[(int)flagpos++] = (byte)((dh >> 8) & 0xFF);
                    while (flagpos >= dest.Count)
                        dest.Add(0);
                    dest[(int)flagpos] = (byte)(dh & 0xFF);
                    flagpos = itroll; // начинаем новый блок
                    it = 0;
                    itroll += 2;
                }
                for (x = 1; (ix + x < result) && (source[ix] == source[ix + x]) && (x < 4095); x++) ;
                // выбираем самый простой источник компрессии - unsigned char варианты повторений, короче 16 нет смысла
                if (x >= 16)
                {
                    // нет смысла сжимать меньше 16 bt
                    // дополнительный буфер данных
                    while (itroll >= dest.Count)
                        dest.Add(0);
                    // A run is written as 0x00, the count minus 16 in two bytes, then the byte.
                    // The count stays below 4095, so the high count byte is at most 15 and the
                    // decoder reads a zero distance. Example: 20 copies of b give 00 00 04 b.
                    dest[(int)itroll++] = 0x00;
                    while (itroll >= dest.Count)
                        dest.Add(0);
                    dest[(int)itroll++] = (byte)(((x - 16) >> 8) & 0xFF);
                    while (itroll >= dest.Count)
                        dest.Add(0);
                    dest[(int)itroll++] = (byte)((x - 16) & 0xFF);
                    while (itroll >= dest.Count)
                        dest.Add(0);
                    dest[(int)itroll++] = source[ix];

                    ix += x;
                    dh = (dh << 1) + 1;
                }
                else if (GetMatch(source, (int)ix, hash, ref x, ref found))
                {
                    // Packs the distance into the high 12 bits and the length minus 3 into the low
                    // 4: distance 60 and length 5 give 0x03C2, written as 03 C2. The distance is
                    // never 0 because the earlier position lies before ix.
                    if (x >= 3)
                    {
                        // модифицируем уже куда проще!
                        i = (uint)((((ix - found) << 4) + (x - 3)) & 0xFFFF);
                        while (itroll >= dest.Count)
                            dest.Add(0);
                        dest[(int)itroll++] = (byte)((i >> 8) & 0xFF);
                        while (itroll >= dest.Count)
                            dest.Add(0);
                        dest[(int)itroll++] = (byte)(i & 0xFF);

                        ix += x;
                        dh = (dh << 1) + 1;
                    }
                }
                else
                {
                    // эквивалентно x = 1
                    while (itroll >= dest.Count)
                        dest.Add(0);
                    // This is a literal; GetMatch has already stored ix in the hash, and the flag
                    // bit is 0.
                    dest[(int)itroll++] = source[ix++]; // push buffer

                    dh <<= 1; // вторая часть блока, доступна всегда 16 бит
                }
            }
            // Left-aligns the flags of the last, partial block so the decoder reads them from bit
            // 15; with 5 items the word shifts by 11.
            dh <<= (16 - it);
            // установка флагов компрессии dh = tag + flags
            while (flagpos >= dest.Count)
                dest.Add(0);
            dest[(int)flagpos++] = (byte)((dh >> 8) & 0xFF);
            while (flagpos >= dest.Count)
                dest.Add(0);
            dest[(int)flagpos] = (byte)(dh & 0xFF);
            // если наши потуги породили больший файл чем исходный, то дадим простое копирование
            if (itroll > result)
            {
                // FLAG_COPIED is followed by the first result bytes unchanged.
                dest.Clear();
                dest.Add(0);
                dest[0] = FLAG_COPIED;
                itroll = 0;
                while (itroll < result)
                {
                    dest.Add(0);
                    dest[(int)(itroll + 1)] = source[itroll++];
                }
            }
            // возвращаем сформированные данные
            return dest.ToArray();
        }

        /// <summary>
        /// Потоковая декомпрессия
        /// </summary>
        /// <param name="source">Сжатые данные</param>
        /// <returns>Декомпремированные данные</returns>
        public static byte[] Decompression(byte[] source)
        {
            System.Collections.Generic.List<byte> dest = new System.Collections.Generic.List<byte>();
            uint result = (uint)source.Length;
            // Reading starts after the format byte and the first flag word; dhp_it counts the flag
            // bits left in dhp.
            int its = 3;
            int itpos = 0, i;
            ushort dh, x;
            ushort dhp;
            byte dhp_it = 16;
            if (source[0] == FLAG_COPIED)
            {
                for (itpos = 1; itpos < result; itpos++)
                {
                    while (itpos - 1 >= dest.Count)
                        dest.Add(0);
                    dest[itpos - 1] = source[itpos];
                }
                return dest.ToArray();
            }
            dhp = (ushort)((source[1] << 8) + source[2]);
            while (its < result)
            {
                if (dhp_it == 0)
                {
                    dhp = (ushort)(source[its++] << 8);
                    dhp += source[its++];
                    dhp_it = 16;
                }
                if ((dhp & 0x8000) != 0) // если первый бит == 1
                {
                    // The first byte and the high nibble of the second give the 12-bit distance:
                    // 03 C2 gives distance 60, and the low nibble 2 gives length 5.
                    dh = (ushort)((source[its++] << 4) & 0xFFF);
                    dh = (ushort)(dh + (source[its] >> 4));
                    if (dh != 0)
                    {
                        x = (ushort)(((source[its++] & 0x0f) + 3) & 0xFF);
                        // Copies byte by byte, so a distance shorter than the length repeats
                        // recent output: distance 1 and length 5 repeat the last byte five times.
                        for (i = 0; i < x; i++)
                        {
                            while (itpos + i >= dest.Count)
                                dest.Add(0);
                            dest[itpos + i] = dest[itpos - dh + i];
                        }
                        itpos += x;
                    }
                    else
                    {
                        // A zero distance marks a run; its still points at the count's high byte,
                        // so 00 00 04 b yields 4 plus 16, which is 20 copies of b.
                        x = (ushort)(source[its++] << 8);
                        x = (ushort)(x + (source[its++] + 16));
                        for (i = 0; i < x; i++)
                        {
                            while (itpos + i >= dest.Count)
                                dest.Add(0);
                            dest[itpos + i] = source[its];
                        }
                        its++;
                        itpos += x;
                    }
                }
                else
                {
                    while (itpos >= dest.Count)
                        dest.Add(0);
                    dest[itpos++] = source[its++];
                }
                dhp <<= 1;
                dhp_it--;
            }
            return dest.ToArray();
        }
    }
}
