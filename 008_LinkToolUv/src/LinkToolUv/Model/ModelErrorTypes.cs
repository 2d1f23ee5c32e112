/*
 * Five kinds of model error: communication, script, logging, data creation and general, valued 0
 * to 4 in declared order.
 */
namespace LinkToolUv.Model
{
    //***************************************************************************************
    //*                               モデルのエラー情報列挙型                              *
    //***************************************************************************************
    public enum ModelErrorTypes
    {
        Communication,
        Script,
        Logging,
        CreateData,
        General
    }
}
