/*
 * Declares one method that returns plugin messages as a list of QiagenMessageBase objects.
 */
using System.Collections.Generic;
using Qiagen.ApplicationFramework.Internationalization;

namespace Ident.Services.ReusableData
{
    public interface IRequestPluginForMessagesService
    {
        List<QiagenMessageBase> RequestPluginMessages();
    }
}
