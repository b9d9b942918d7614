using System;
using Evvizo.Framework.Persistencia.Connection;

namespace Evvizo.Framework.Environment
{
  public class Env
  {
    public static void Create(string dbName)
    {
      Conn.Create(dbName);
      // Each call adds handlers with +=, so calling Create more than once registers duplicates on
      // the static events and each source is then invoked once per call.
      Evvizo.Framework.Persistencia.Info.User.EvGetUserData += new Evvizo.Framework.Persistencia.Info.User.GetUserInfo(GetUserName);
      Evvizo.Framework.Persistencia.Info.User.EvGetUserMachineName += new Evvizo.Framework.Persistencia.Info.User.GetUserInfo(GetUserMachineName);
      Evvizo.Framework.Persistencia.Info.User.EvGetUserSessionName += new Evvizo.Framework.Persistencia.Info.User.GetUserInfo(GetUserSessionName);
    }

    public static void Create()
    {
      Create(null, null, null);
    }

    public static void Create(Evvizo.Framework.Persistencia.Info.User.GetUserInfo getUserData, Evvizo.Framework.Persistencia.Info.User.GetUserInfo getMachineName, Evvizo.Framework.Persistencia.Info.User.GetUserInfo getUserSessionName)
    {
      // Conn.Create runs before the handlers are attached, so any failure opening the connection
      // leaves no callbacks registered.
      Conn.Create();
      // A null delegate falls back to the matching built-in source, so callers may override any
      // one of the three independently.
      bool cond = getUserData == null;
      if (cond)
        Evvizo.Framework.Persistencia.Info.User.EvGetUserData += new Evvizo.Framework.Persistencia.Info.User.GetUserInfo(GetUserName);
      else
        Evvizo.Framework.Persistencia.Info.User.EvGetUserData += new Evvizo.Framework.Persistencia.Info.User.GetUserInfo(getUserData);
      cond = getMachineName == null;
      if (cond)
        Evvizo.Framework.Persistencia.Info.User.EvGetUserMachineName += new Evvizo.Framework.Persistencia.Info.User.GetUserInfo(GetUserMachineName);
      else
        Evvizo.Framework.Persistencia.Info.User.EvGetUserMachineName += new Evvizo.Framework.Persistencia.Info.User.GetUserInfo(getMachineName);
      cond = getUserSessionName == null;
      if (cond)
        Evvizo.Framework.Persistencia.Info.User.EvGetUserSessionName += new Evvizo.Framework.Persistencia.Info.User.GetUserInfo(GetUserSessionName);
      else
        Evvizo.Framework.Persistencia.Info.User.EvGetUserSessionName += new Evvizo.Framework.Persistencia.Info.User.GetUserInfo(getUserSessionName);
    }

    public static string GetUserName()
    {
      return System.Environment.UserDomainName + @"\" + System.Environment.UserName;
    }

    public static string GetUserMachineName()
    {
      return System.Environment.MachineName;
    }

    public static string GetUserSessionName()
    {
      // Always returns an empty string, never null.
      return "";
    }
  }

  public class TransactionHandler : Evvizo.Framework.Persistencia.Connection.TransactionHandler
  {
    public TransactionHandler()
    {
      // Binds to the database current at construction time; a later change to Conn.CurrentDB does
      // not affect this instance.
      CurrentDB = Evvizo.Framework.Persistencia.Connection.Conn.CurrentDB;
    }
  }
}
