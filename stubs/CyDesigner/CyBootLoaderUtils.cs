// Stand-in for the Cypress bootloader-host libraries, written for this project.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace CyDesigner.Common.Tools.CyBootLoaderHost;

/// <summary>
/// Reads and checks a whole .cyacd file, then sends it row by row through the communications
/// delegates. File: a hex header line (silicon ID 4 bytes, revision 1, checksum type 1), then
/// per row ':' and hex of arrayID(1) rowNum(2, big-endian) dataLength(2, big-endian) data
/// checksum(1: two's complement of the byte sum of the row's other bytes). Blank lines skipped.
///
/// The packets are the stand-in's own, not Cypress's: cmd(1) length(2, big-endian) payload
/// checksum(1, as for a row), written in pieces of at most MaxTransferSize bytes; after each
/// packet one status byte is read back (0 = accepted).
///   0x10 BEGIN payload: action(1: 1 program, 2 erase, 3 verify) appId(1) key(6, zeros when none)
///                       siliconId(4) revision(1)
///   0x11 ROW   payload: arrayID(1) rowNum(2, big-endian) and, for program and verify, the data
///   0x12 END   payload: none
///
/// Returns 0 on success; 1 file unreadable, 2 bad header, 3 row not ':' + hex, 4 wrong row length,
/// 5 bad row checksum, 6 no rows, 7 key not 6 bytes, 8 communications failed, 9 device refused.
/// </summary>
public static class CyBootLoaderUtils
{
    private const int ERR_FILE = 1, ERR_HEADER = 2, ERR_HEX = 3, ERR_LENGTH = 4, ERR_CHECKSUM = 5,
                      ERR_EMPTY = 6, ERR_KEY = 7, ERR_COMM = 8, ERR_DEVICE = 9;
    private const byte CMD_BEGIN = 0x10, CMD_ROW = 0x11, CMD_END = 0x12;
    private const int KEY_LENGTH = 6;

    /// <summary>Each delegate returns 0 on success; MaxTransferSize returns a byte count.</summary>
    public struct CyBtldr_CommunicationsData
    {
        public Func<int> OpenConnection;
        public Func<int> CloseConnection;
        public Func<byte[], int, int> ReadData;
        public Func<byte[], int, int> WriteData;
        public Func<int> MaxTransferSize;
    }

    public delegate void CyBtldr_ProgressUpdate(byte arrayID, ushort rowNum);

    public static int CyBtldr_Program(string file, byte[] key, byte appId, ref CyBtldr_CommunicationsData comm, CyBtldr_ProgressUpdate update)
        => Run(1, file, key, appId, ref comm, update);

    public static int CyBtldr_Erase(string file, byte[] key, ref CyBtldr_CommunicationsData comm, CyBtldr_ProgressUpdate update)
        => Run(2, file, key, 0, ref comm, update);

    public static int CyBtldr_Verify(string file, byte[] key, ref CyBtldr_CommunicationsData comm, CyBtldr_ProgressUpdate update)
        => Run(3, file, key, 0, ref comm, update);

    private static int Run(byte action, string file, byte[] key, byte appId, ref CyBtldr_CommunicationsData comm, CyBtldr_ProgressUpdate update)
    {
        int err = ReadFile(file, out byte[] header, out List<byte[]> rows);
        if (err != 0) return err;
        if (key != null && key.Length != 0 && key.Length != KEY_LENGTH) return ERR_KEY;
        if (comm.OpenConnection == null || comm.CloseConnection == null || comm.ReadData == null || comm.WriteData == null)
            return ERR_COMM;
        if (comm.OpenConnection() != 0) return ERR_COMM;
        try
        {
            var begin = new byte[2 + KEY_LENGTH + 5];
            begin[0] = action;
            begin[1] = appId;
            if (key != null) Array.Copy(key, 0, begin, 2, key.Length);
            Array.Copy(header, 0, begin, 2 + KEY_LENGTH, 5);
            err = Send(ref comm, CMD_BEGIN, begin);
            // A row's payload is its own first 3 bytes and its data (bytes 5 .. length-2); erase sends no data.
            foreach (byte[] r in rows)
            {
                if (err != 0) break;
                int dataLen = action == 2 ? 0 : r.Length - 6;
                var payload = new byte[3 + dataLen];
                Array.Copy(r, payload, 3);
                Array.Copy(r, 5, payload, 3, dataLen);
                err = Send(ref comm, CMD_ROW, payload);
                if (err == 0) update?.Invoke(r[0], (ushort)((r[1] << 8) | r[2]));
            }
            if (err == 0) err = Send(ref comm, CMD_END, new byte[0]);
        }
        finally
        {
            if (comm.CloseConnection() != 0 && err == 0) err = ERR_COMM;
        }
        return err;
    }

    /// <summary>Writes one packet in pieces of at most MaxTransferSize bytes and reads its status byte.</summary>
    private static int Send(ref CyBtldr_CommunicationsData comm, byte cmd, byte[] payload)
    {
        int len = payload.Length;
        var packet = new byte[4 + len];
        packet[0] = cmd;
        packet[1] = (byte)(len >> 8);
        packet[2] = (byte)len;
        Array.Copy(payload, 0, packet, 3, len);
        packet[3 + len] = Checksum(packet, 3 + len);
        int max = comm.MaxTransferSize != null ? comm.MaxTransferSize() : packet.Length;
        if (max <= 0) return ERR_COMM;
        for (int off = 0; off < packet.Length; off += max)
        {
            var piece = new byte[Math.Min(max, packet.Length - off)];
            Array.Copy(packet, off, piece, 0, piece.Length);
            if (comm.WriteData(piece, piece.Length) != 0) return ERR_COMM;
        }
        var status = new byte[1];
        if (comm.ReadData(status, 1) != 0) return ERR_COMM;
        return status[0] == 0 ? 0 : ERR_DEVICE;
    }

    private static byte Checksum(byte[] bytes, int count) => (byte)-bytes.Take(count).Sum(b => b);

    /// <summary>Checks the whole file; rows are kept as their parsed bytes.</summary>
    private static int ReadFile(string file, out byte[] header, out List<byte[]> rows)
    {
        header = null;
        rows = new List<byte[]>();
        string[] lines;
        try { lines = File.ReadAllLines(file); }
        catch (Exception) { return ERR_FILE; }
        var text = lines.Select(l => l.Trim()).Where(l => l.Length > 0).ToList();
        header = text.Count > 0 ? ParseHex(text[0]) : null;
        if (header == null || header.Length != 6) return ERR_HEADER;
        foreach (string line in text.Skip(1))
        {
            byte[] b = line[0] == ':' ? ParseHex(line.Substring(1)) : null;
            if (b == null) return ERR_HEX;
            if (b.Length < 6 || b.Length != 6 + ((b[3] << 8) | b[4]) || b.Length > 0xFFFF + 3) return ERR_LENGTH;
            if (Checksum(b, b.Length - 1) != b[b.Length - 1]) return ERR_CHECKSUM;
            rows.Add(b);
        }
        return rows.Count == 0 ? ERR_EMPTY : 0;
    }

    /// <summary>The bytes of an even-length hex string, or null.</summary>
    private static byte[] ParseHex(string s)
    {
        if (s.Length == 0 || s.Length % 2 != 0 || !s.All(Uri.IsHexDigit)) return null;
        var bytes = new byte[s.Length / 2];
        for (int i = 0; i < bytes.Length; i++) bytes[i] = Convert.ToByte(s.Substring(2 * i, 2), 16);
        return bytes;
    }
}
