// Stand-in for the host's contract: the engineering tool that loads the dialog is not here, so
// this interface holds only the three members the dialog implements.
using System.Collections.Generic;

namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameterDlg
{
    /// <summary>
    /// A special tool dialog as the host drives it: Initialize, show modally, GetOutputData,
    /// Terminate.
    /// </summary>
    public interface ISpecialToolDialog
    {
        bool Initialize(Dictionary<string, List<string>> szInputDic);
        Dictionary<string, List<string>> GetOutputData();
        void Terminate();
    }
}
