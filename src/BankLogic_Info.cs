/*
 * Struct holders that each wrap one or more ClientProto server replies: slot unit info, bank
 * queries, bank operations, transaction history, leaving the number-game lobby, mail read status
 * and bank rules. A delegate type is also declared for handlers that take an integer code and an
 * untyped payload.
 */
using UnityEngine;
using UnityEngine.UI;
using vm;
public struct SoltUnitInfoHolder {
  public ClientProto.SoltUnitInfo[] SoltUnits;
}
public struct BankQueryHolder {
  public ClientProto.SC_CMD_QUERY_BANK QueryBank;
  public ClientProto.SC_CMD_QUERY_BANK_DEPOSIT QueryBankDeposit;
  public ClientProto.SC_CMD_QUERY_BANK_WITHDRAW QueryBankWithdraw;
  public ClientProto.SC_CMD_QUERY_BANK_STATUS QueryBankStatus;
  public ClientProto.SC_CMD_QUERY_BANK_BONUS QueryBankBonus;
  public ClientProto.SC_CMD_QUERY_BANK_NAME_LENGTH QueryBankNameLength;
}
public struct BankOperationHolder {
  public ClientProto.SC_CMD_INSERT_BANK InsertBank;
  public ClientProto.SC_CMD_DOING_BANK_DEPOSIT DoingBankDeposit;
  public ClientProto.SC_CMD_DOING_BANK_WITHDRAW DoingBankWithdraw;
}
public struct TransactionQueryHolder {
  public ClientProto.SC_CMD_QUERY_TRANS_ALL QueryTransAll;
  public ClientProto.SC_CMD_QUERY_TRANS_WINLOSE QueryTransWinlose;
}
public struct LeaveNumberGameLobbyHolder {
  public ClientProto.SC_SUBS_LEAVE_NUMBERGAME_LOBBY LeaveNumberGameLobby;
}
public struct MailReadStatusHolder {
  public ClientProto.SC_SUBS_QUERY_MAIL_ISREAD MailIsRead;
}
public struct BankRuleHolder {
  public ClientProto.SC_CMD_BANK_RULE BankRule;
}
/// <summary>
/// The payload arrives as object, so a handler has to cast it to the holder type that matches the
/// code.
/// </summary>
public delegate void MessageHandler(int code, object data);
