/*
 * Serializes a list of typed messages into a shared memory block and parses them back, so that
 * processes can exchange notifications, a pair of sync ids and a binary server config.
 * ConfigFactory holds the list. Its Add methods append messages, and SrvConfig and SyncParams
 * messages replace earlier ones of their kind. WriteCfg writes the list under the shared memory
 * lock, and ReadCfg rebuilds the list from a fresh read through those same Add methods. The block
 * starts with a 4-byte int giving the end offset of the data, followed by one type byte and a
 * payload for each message.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Text;
using System.IO;

namespace MELVILIA.AppServer
{
  /// <summary>
  /// Each value is cast to a single byte in the block, so this order is the wire format:
  /// Notification is 0, SrvConfig 1 and SyncParams 2.
  /// </summary>
  enum MessageType { Notification, SrvConfig, SyncParams };
  /// <summary>
  /// Written as the single payload byte of a Notification message, so reordering changes what a
  /// stored block means.
  /// </summary>
  enum NotificationType { ServiceAlive, Error, CanSaveCfg, RestorePrevCfg };

  class MessageBase
  {
    /// <summary>
    /// Lists each public field as name = value via reflection. A field whose read throws prints
    /// with an empty value, and a collection, including a byte[] config block, prints only its
    /// count, e.g. SrvConfigBlk = (512).
    /// </summary>
    public override String ToString()
    {
      System.Reflection.FieldInfo[] fis = GetType().GetFields();
      StringBuilder sb = new StringBuilder();
      
      foreach (System.Reflection.FieldInfo fi in fis)
      {
        object value = null;
        try {
          value = fi.GetValue(this);
        } catch { }

        sb.AppendFormat("{0} = {1}", fi.Name, (value is System.Collections.ICollection) ? "(" + (value as System.Collections.ICollection).Count.ToString() + ")" : value);
        sb.AppendLine();
      }
      return sb.ToString();
    }
  }
  
  class MessageSrvConfig : MessageBase
  {
    public byte[] SrvConfigBlk;
  }
  
  class MessageNotification : MessageBase
  {
    public NotificationType   NotifType;
  }
  
  class MessageSyncParams : MessageBase
  {
    public string             ParSyncId;
    public string             CldSyncId;
  }

  class ConfigFactory
  {
    public List<MessageBase> Messages 
    {
      get
      {
        return _Messages;
      }
    }
    
    /// <summary>
    /// Clear and ReadCfg replace this list with a new one, so a list taken from Messages before
    /// those calls no longer reflects the factory.
    /// </summary>
    List<MessageBase>   _Messages = new List<MessageBase>();
    
    MELVILIA.Common.SharedMemory _ShMem;
    
    public ConfigFactory(MELVILIA.Common.SharedMemory shMem)
    {
      _ShMem = shMem;
    }
        
    public void Clear()
    {
      // Starts a new empty list; the timer uses
      // Messages.Clear() instead.
      _Messages = new List<MessageBase>();
    }
        
    public MessageNotification AddNotification(NotificationType type)
    {
      MessageNotification m = new MessageNotification();
      
      m.NotifType = type;
      
      _Messages.Add(m);
      
      return m;
    }
    
    /// <summary>
    /// Removes every existing SrvConfig message before appending, so the list keeps at most the
    /// newest config block, now at the end.
    /// </summary>
    public MessageSrvConfig AddSrvConfig(byte[] srvConfigBlk)
    {
      for(int i = _Messages.Count - 1; i >= 0; i--)
      {
        if (_Messages[i] is MessageSrvConfig)
        {
          _Messages.RemoveAt(i);
        }
      }
      
      MessageSrvConfig mc = new MessageSrvConfig();
      
      mc.SrvConfigBlk = srvConfigBlk;
      
      _Messages.Add(mc);
      
      return mc;
    }
    
    /// <summary>
    /// Scans from the end and removes only the first SyncParams it meets, then appends the new one
    /// at the end.
    /// </summary>
    public MessageSyncParams AddSyncParams(string parSyncId, string cldSyncId)
    {
      for(int i = _Messages.Count - 1; i >= 0; i--)
      {
        if (_Messages[i] is MessageSyncParams)
        {
          _Messages.RemoveAt(i);
          break; // - means one instane per configuration
        }
      }
      
      MessageSyncParams mp = new MessageSyncParams();
      
      mp.ParSyncId = parSyncId;
      mp.CldSyncId = cldSyncId;
      
      _Messages.Add(mp);
      
      return mp;
    }
        
    /// <summary>
    /// Writes the whole list while holding the shared memory lock. position tracks the stream
    /// offset of the next byte, so the header can record where the data ends.
    /// </summary>
    public void WriteCfg()
    {
      Byte[]  bytes;

      Stream strm = _ShMem.Lock();
      try
      {
        strm.Seek(4, SeekOrigin.Begin); // bytes [0 .. 4] - cfg length
        int position = 4;
        foreach (MessageBase msg in _Messages)
        {
          if (msg is MessageNotification)
          {
            bytes = new byte[1];
            
            bytes[0] = (byte)MessageType.Notification;
            
            strm.Write(bytes, 0, 1);
            
            position += 1;
            
            bytes[0] = (byte)((MessageNotification)msg).NotifType;
            
            strm.Write(bytes, 0, 1);
            
            position += 1;
          }
          else if (msg is MessageSyncParams)
          {
            bytes = new byte[]{ (byte)MessageType.SyncParams };
            
            strm.Write(bytes, 0, 1);
            
            position += 1;
            
            MessageSyncParams msgPar = (MessageSyncParams)msg;
            
            // Keeps the offset of the 4-byte length slot reserved just below, so it can be filled
            // in after both ids are written.
            int prevMsgPos = position;
            
            // put space for whole message length
            strm.Seek(4, SeekOrigin.Current);
            position += 4; // size of message length
            
            // write evt parent sync id
            byte[] strBytes = System.Text.Encoding.ASCII.GetBytes(msgPar.ParSyncId);
            // Each id is written as a 4-byte length followed by its ASCII bytes, so an empty id
            // gives just the length 0.
            bytes = BitConverter.GetBytes(strBytes.Length);
            strm.Write(bytes, 0, bytes.Length);
            position += bytes.Length;
            strm.Write(strBytes, 0, strBytes.Length);
            position += strBytes.Length;
            
            // write evt child sync id
            strBytes = System.Text.Encoding.ASCII.GetBytes(msgPar.CldSyncId);
            bytes = BitConverter.GetBytes(strBytes.Length);
            strm.Write(bytes, 0, bytes.Length);
            position += bytes.Length;
            strm.Write(strBytes, 0, strBytes.Length);
            position += strBytes.Length;
                        
            // Goes back to the reserved slot, and the later seek to position puts the next message
            // after this one.
            strm.Seek(prevMsgPos, SeekOrigin.Begin);
            
            // consider *strm{ (byte)MessageType.SyncParams } serialized prior currently written messages (current seek pos
            //             would be shifted at +1)
            
            // we give message length on before message payload
            bytes = BitConverter.GetBytes(position - prevMsgPos + 1);
            // Example: with ids of 3 and 4 chars and the slot at offset 5, the data ends at
            // 5+4+4+3+4+4=24, so the value written here is 24-5+1=20.
            strm.Write(bytes, 0, 4);
            
            strm.Seek(position, SeekOrigin.Begin);
          }
          else
          {
            // Any message that is neither Notification nor SyncParams is written as SrvConfig: a
            // type byte, a 4-byte length, then the block.
            bytes = new byte[1];
            
            bytes[0] = (byte)MessageType.SrvConfig;
            
            strm.Write(bytes, 0, 1);
            
            position += 1;
            
            byte[] cfgBytes = ((MessageSrvConfig)msg).SrvConfigBlk;
            
            bytes = BitConverter.GetBytes(cfgBytes.Length);
            
            strm.Write(bytes, 0, bytes.Length);
            
            position += bytes.Length;
            
            strm.Write(cfgBytes, 0, cfgBytes.Length);
            
            position += cfgBytes.Length;
          }
        }
        
        strm.Seek(0, SeekOrigin.Begin);

        // The header value is the end offset and includes its own 4 bytes, so one Notification
        // alone gives 4+2=6.
        bytes = BitConverter.GetBytes(position);
        strm.Write(bytes, 0, bytes.Length);
        
        strm.Flush();
        
      }
      finally
      {
        _ShMem.Unlock();
      }
      
      
    }
    
    /// <summary>
    /// Rebuilds the list through the Add methods, so their replacement rules apply to what is read.
    /// A header value of 4 or less yields an empty list.
    /// </summary>
    public List<MessageBase> ReadCfg()
    {
      Byte[] bytes;
      
      _ShMem.Read(30 * 1024, out bytes);
      
      _Messages = new List<MessageBase>();

      int cfgLen = BitConverter.ToInt32(bytes, 0);
      
      int position = 4;
      while(position < cfgLen)
      {
        MessageType msgtp = (MessageType)bytes[position++];
        
        if (msgtp == MessageType.Notification) // msg notification
        {
          NotificationType notifType = (NotificationType)bytes[position];
          
          AddNotification(notifType);
          
          position += 1;
        }
        else if (msgtp == MessageType.SyncParams)
        {
          // read message length
          int len = BitConverter.ToInt32(bytes, position);
          // The whole-message length read above is not used, and parsing goes by the two id
          // lengths that follow.
          position += 4;
          
          // read parent id
          len = BitConverter.ToInt32(bytes, position);
          position += 4;
          
          string strParId = System.Text.Encoding.ASCII.GetString(bytes, position, len);
          position += len;
          
          // read child/monitor event id
          len = BitConverter.ToInt32(bytes, position);
          position += 4;
          
          string strChlId = System.Text.Encoding.ASCII.GetString(bytes, position, len);
          position += len;
          
          AddSyncParams(strParId, strChlId);
        }
        else
        {
          // Any type byte other than Notification or SyncParams is read as a SrvConfig block: a
          // 4-byte length, then that many bytes copied out.
          byte[] blk = new byte[BitConverter.ToInt32(bytes, position)];
          
          position += 4;

          Array.Copy(bytes, position, blk, 0, blk.Length);
          
          position += blk.Length;
          
          AddSrvConfig(blk);
        }
      }
      
      return _Messages;
    }
  }
}
