/*
 * Declares RECIEVE_TYPE, a three-state enum: None, One or All.
 */
using GameProtocol;



public enum RECIEVE_TYPE
{
    None,
    One,
    All,
}
