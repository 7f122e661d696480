/*
 * Holds buyer profile, tender and bid values as settable properties; DAL reads Eid to look up a
 * profile, the profile fields with Pid to update one, and Tid, Pid, BCost, BDate, BStatus and
 * IsDone to insert a bid.
 */
using System;

/// <summary>
/// The values that the buyer pages hand to DAL.
/// </summary>
public class BAL
{
    public string Eid { get; set; }
    public string Compnm { get; set; }
    public string Fname { get; set; }
    public string Lname { get; set; }
    public string gen { get; set; }
    public string add { get; set; }
    public string mobno { get; set; }
    public string UserImage { get; set; }
    public string HQ { get; set; }
    public string HA { get; set; }
    public string BStatus { get; set; }
    public int sid { get; set; }
    public int cid { get; set; }
    public int Pid { get; set; }
    public int Tid { get; set; }
    public int IsDone { get; set; }
    public decimal BCost { get; set; }
    public DateTime BDate { get; set; }
}
