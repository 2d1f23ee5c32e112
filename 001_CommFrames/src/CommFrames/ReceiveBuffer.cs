/*
 * FIFO byte store: Push appends and grows the array when it is full, and Pop copies out the oldest
 * bytes and shifts the rest to the front, so Data always begins at the oldest unread byte.
 */
using System;

namespace CommFrames {

  /*
   * 受信データ格納クラス
   */
  class ReceiveBuffer {
    public const int RSERVED_ADD_SIZE = 64;

    /// <summary>
    /// データ本体
    /// </summary>
    public byte[] Data{ get; private set; }

    /// <summary>
    /// バッファに積まれているデータ数
    /// </summary>
    public int Count { get; private set; }

    public ReceiveBuffer(int buffSize){
      Data = new byte[buffSize];
      Count = 0;
    }

    /// <summary>
    /// データをスタックに詰める
    /// </summary>
    /// <param name="buff">スタックするデータを格納したバッファ</param>
    /// <param name="offset">バッファ中のスタック開始位置</param>
    /// <param name="length">スタックする量</param>
    public void Push(byte[] buff, int offset, int length){
      if (Data.Length < Count + length) {
        // バッファの残容量が目いっぱいなのでバッファ自体を大きくする
        byte[] newBuff = new byte[Count + length + RSERVED_ADD_SIZE];
        Buffer.BlockCopy (Data, 0, newBuff, 0, Count);
        Data = newBuff;
      }
      Buffer.BlockCopy (buff, offset, Data, Count, length);
      Count += length;
    }

    /// <summary>
    /// スタックにつまれているデータを取りだす
    /// </summary>
    /// <param name="length">取り出すデータ数</param>
    /// <returns>取り出された結果のバイト列</returns>
    public byte[] Pop(int length) {
      // length must be within 0..Count; Pop(0) returns an empty array and changes nothing.
      byte[] buff = new byte[length]; 
      Buffer.BlockCopy(Data, 0, buff, 0, length);
      Count -= length;
      Buffer.BlockCopy (Data, length, Data, 0, Count);
      return buff;
    }

    /// <summary>
    /// バッファを空にする
    /// </summary>
    public void Clear() {
      // Old bytes stay in Data but are ignored and overwritten by the next Push.
      Count = 0;
    }
  }
}
