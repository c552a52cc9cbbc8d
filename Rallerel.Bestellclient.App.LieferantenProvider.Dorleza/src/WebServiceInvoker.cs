/*
 * Runs a remote call given as a delegate with zero to five arguments and turns every failure into
 * a user dialog plus a default(T) result, so callers never see a WCF exception. Each InvokeMethod
 * overload follows the same path: an optional login check, the call itself run through
 * OhneSynchronisationskontext, then a fixed set of catch blocks. Fault types that mean the session
 * is no longer valid lead to one more Login() and a recursive repeat of the same call. Transport
 * or unexpected errors clear the shared DorlezaWebService.WebserviceClient, a static that all
 * overloads write to.
 */
using System;
using System.ServiceModel;
using System.Threading;

namespace Rallerel.Bestellclient.App.LieferantenProvider.Dorleza
{
    /// <summary>
    /// A failed call returns default(T), not an exception: null for a reference T, false for bool,
    /// 0 for int. A caller therefore cannot tell a failure from a real default answer, and has to
    /// rely on the dialog already shown to the user.
    /// </summary>
    public static class WebServiceInvoker
    {
        /// <summary>
        /// Runs the synchronous remote call without the calling thread's synchronization context.
        /// Under Mono the WCF channel hands parts of a request back through that context; on the
        /// forms' thread, which is blocked waiting for the answer, the call then never returns.
        /// </summary>
        private static T OhneSynchronisationskontext<T>(Func<T> aufruf)
        {
            // Current is null on a thread that has no context. In that case null is saved, and
            // restoring it later changes nothing.
            SynchronizationContext kontext = SynchronizationContext.Current;
            // Setting the context touches only the calling thread, and lasts just until the
            // finally block below.
            SynchronizationContext.SetSynchronizationContext(null);
            try
            {
                // The delegate still runs synchronously on this same thread and blocks it. Only
                // the ambient context is missing for the length of the call.
                return aufruf();
            }
            finally
            {
                // This runs in finally so the original context comes back even when aufruf throws.
                // The exception then reaches InvokeMethod's catch blocks, and their dialogs, on a
                // thread that has its context again.
                SynchronizationContext.SetSynchronizationContext(kontext);
            }
        }

        /// <summary>
        /// Overload for a remote method with no arguments. When isLoginRequered is true, the call
        /// depends on LieferantDorleza.Instance.WebService reporting a login.
        /// </summary>
        public static T InvokeMethod<T>(RemoteAktion<T> method, bool isLoginRequered)
        {
            // Gate check: when login is required but missing, the server is never contacted and no
            // dialog is shown. The caller silently gets default(T).
            if (isLoginRequered && !LieferantDorleza.Instance.WebService.IsLoggedIn)
                return default(T);

            try
            {
                // The lambda adapts the argument-free RemoteAktion<T> to the Func<T> that
                // OhneSynchronisationskontext expects.
                return OhneSynchronisationskontext(() => method());
            }
            catch (FaultException<App.LieferantenProvider.Dorleza.Bestellclient.NoDatabaseException> ex)
            {
                // The full exception text, including its stack trace, goes into the dialog.
                Shared.WindowsApi.DefaultMessages.ShowNoDatabaseDialog(ex.ToString());
                return default(T);
            }
            catch (FaultException<Bestellclient.RecordLimitExidetException>)
            {
                // This dialog gets no exception details, only the fact that the server hit its
                // record limit.
                Shared.WindowsApi.DefaultMessages.ShowResultRecordLimitDialog();
                return default(T);
            }
            catch (FaultException<Bestellclient.LoginRequiredException>)
            {
                // Because && short-circuits, Login() is attempted only if the client still
                // believes it is logged in; otherwise the dialog follows at once. Example: a
                // session expires on the server while IsLoggedIn is still true, so Login() runs,
                // and if it returns true the call is repeated once more.
                if (LieferantDorleza.Instance.WebService.IsLoggedIn && LieferantDorleza.Instance.WebService.Login())
                {
                    // The repeat goes through the full method again, gate check included. No retry
                    // count is kept, so each further login fault leads to another Login().
                    return InvokeMethod(method, isLoginRequered);
                }
                else
                {
                    // This is reached when the client was not logged in or when Login() returned
                    // false.
                    Shared.WindowsApi.DefaultMessages.ShowAnmeldungErfoderlichDialog();
                    return default(T);
                }
            }
            catch (FaultException<Bestellclient.RemoteException> ex)
            {
                // Some servers send a login problem as a generic RemoteException. Its reason text
                // is searched for the type name, and a match is handled the same way as the typed
                // LoginRequiredException fault above.
                if (ex.Reason.ToString().Contains("LoginRequiredException"))
                {
                    if (LieferantDorleza.Instance.WebService.IsLoggedIn && LieferantDorleza.Instance.WebService.Login())
                    {
                        return InvokeMethod(method, isLoginRequered);
                    }
                    else
                    {
                        Shared.WindowsApi.DefaultMessages.ShowAnmeldungErfoderlichDialog();
                        return default(T);
                    }
                }
                else
                {
                    // Any other RemoteException is shown as a server error, with the full
                    // exception text.
                    Shared.WindowsApi.DefaultMessages.ShowServerErrorDialog(ex.ToString());
                    return default(T);
                }
            }
            catch (FaultException<Bestellclient.UnsupportetVersionException> ex)
            {
                // A version rejected by the server only leads to a dialog. The client is not reset
                // here, unlike the transport errors below.
                Shared.WindowsApi.DefaultMessages.ShowUnsupportedVersionDialog(ex.ToString());
                return default(T);
            }
            catch (ProtocolException ex)
            {
                // A ProtocolException is handled in the same way as the catch-all below: a
                // connection error dialog, then the shared client is cleared.
                Shared.WindowsApi.DefaultMessages.ShowConnectionErrorDialog(ex.ToString());
                // Clears the static client shared by every overload after a transport-level
                // failure, so the failed channel is no longer held there.
                DorlezaWebService.WebserviceClient = null;
                return default(T);
            }
            catch (Exception ex)
            {
                // Also catches every FaultException not listed above, as well as timeouts and any
                // other communication error. All of them are reported as connection errors.
                Shared.WindowsApi.DefaultMessages.ShowConnectionErrorDialog(ex.ToString());
                DorlezaWebService.WebserviceClient = null;
                return default(T);
            }
        }

        /// <summary>
        /// Overload for one argument. The closure captures param, so a retry after re-login sends
        /// exactly the same value.
        /// </summary>
        public static T InvokeMethod<T, P1>(RemoteAktion<T, P1> method, P1 param, bool isLoginRequered)
        {
            if (isLoginRequered && !LieferantDorleza.Instance.WebService.IsLoggedIn)
                return default(T);

            try
            {
                // Only the delegate and its argument change between overloads. The context
                // handling and error mapping are the same for every arity.
                return OhneSynchronisationskontext(() => method(param));
            }
            catch (FaultException<Bestellclient.NoDatabaseException> ex)
            {
                Shared.WindowsApi.DefaultMessages.ShowNoDatabaseDialog(ex.ToString());
                return default(T);
            }
            catch (FaultException<Bestellclient.RecordLimitExidetException>)
            {
                Shared.WindowsApi.DefaultMessages.ShowResultRecordLimitDialog();
                return default(T);
            }
            catch (FaultException<Bestellclient.LoginRequiredException>)
            {
                if (LieferantDorleza.Instance.WebService.IsLoggedIn && LieferantDorleza.Instance.WebService.Login())
                {
                    // The recursion passes the original param and isLoginRequered unchanged, so
                    // the repeated call is identical to the first.
                    return InvokeMethod(method, param, isLoginRequered);
                }
                else
                {
                    Shared.WindowsApi.DefaultMessages.ShowAnmeldungErfoderlichDialog();
                    return default(T);
                }
            }
            catch (FaultException<Bestellclient.RemoteException> ex)
            {
                if (ex.Reason.ToString().Contains("LoginRequiredException"))
                {
                    if (LieferantDorleza.Instance.WebService.IsLoggedIn && LieferantDorleza.Instance.WebService.Login())
                    {
                        return InvokeMethod(method, param, isLoginRequered);
                    }
                    else
                    {
                        Shared.WindowsApi.DefaultMessages.ShowAnmeldungErfoderlichDialog();
                        return default(T);
                    }
                }
                else
                {
                    Shared.WindowsApi.DefaultMessages.ShowServerErrorDialog(ex.ToString());
                    return default(T);
                }
            }
            catch (FaultException<Bestellclient.UnsupportetVersionException> ex)
            {
                Shared.WindowsApi.DefaultMessages.ShowUnsupportedVersionDialog(ex.ToString());
                return default(T);
            }
            catch (ProtocolException ex)
            {
                Shared.WindowsApi.DefaultMessages.ShowConnectionErrorDialog(ex.ToString());
                DorlezaWebService.WebserviceClient = null;
                return default(T);
            }
            catch (Exception ex)
            {
                Shared.WindowsApi.DefaultMessages.ShowConnectionErrorDialog(ex.ToString());
                DorlezaWebService.WebserviceClient = null;
                return default(T);
            }
        }

        /// <summary>
        /// Overload for two arguments. Its catch blocks match the one-argument version in order and
        /// effect.
        /// </summary>
        public static T InvokeMethod<T, P1, P2>(RemoteAktion<T, P1, P2> method, P1 param, P2 param2, bool isLoginRequered)
        {
            if (isLoginRequered && !LieferantDorleza.Instance.WebService.IsLoggedIn)
                return default(T);

            try
            {
                // Both arguments are captured by the lambda and passed in declaration order to the
                // remote method.
                return OhneSynchronisationskontext(() => method(param, param2));
            }
            catch (FaultException<Bestellclient.NoDatabaseException> ex)
            {
                Shared.WindowsApi.DefaultMessages.ShowNoDatabaseDialog(ex.ToString());
                return default(T);
            }
            catch (FaultException<Bestellclient.RecordLimitExidetException> ex)
            {
                ex.ToString();
                Shared.WindowsApi.DefaultMessages.ShowResultRecordLimitDialog();
                return default(T);
            }
            catch (FaultException<Bestellclient.LoginRequiredException>)
            {
                if (LieferantDorleza.Instance.WebService.IsLoggedIn && LieferantDorleza.Instance.WebService.Login())
                {
                    // Repeats the call with the same two arguments after a successful Login().
                    return InvokeMethod(method, param, param2, isLoginRequered);
                }
                else
                {
                    Shared.WindowsApi.DefaultMessages.ShowAnmeldungErfoderlichDialog();
                    return default(T);
                }
            }
            catch (FaultException<Bestellclient.RemoteException> ex)
            {
                if (ex.Reason.ToString().Contains("LoginRequiredException"))
                {
                    if (LieferantDorleza.Instance.WebService.IsLoggedIn && LieferantDorleza.Instance.WebService.Login())
                    {
                        return InvokeMethod(method, param, param2, isLoginRequered);
                    }
                    else
                    {
                        Shared.WindowsApi.DefaultMessages.ShowAnmeldungErfoderlichDialog();
                        return default(T);
                    }
                }
                else
                {
                    Shared.WindowsApi.DefaultMessages.ShowServerErrorDialog(ex.ToString());
                    return default(T);
                }
            }
            catch (FaultException<Bestellclient.UnsupportetVersionException> ex)
            {
                Shared.WindowsApi.DefaultMessages.ShowUnsupportedVersionDialog(ex.ToString());
                return default(T);
            }
            catch (ProtocolException ex)
            {
                Shared.WindowsApi.DefaultMessages.ShowConnectionErrorDialog(ex.ToString());
                DorlezaWebService.WebserviceClient = null;
                return default(T);
            }
            catch (Exception ex)
            {
                Shared.WindowsApi.DefaultMessages.ShowConnectionErrorDialog(ex.ToString());
                DorlezaWebService.WebserviceClient = null;
                return default(T);
            }
        }

        /// <summary>
        /// Overload for three arguments. The catch order matters only where types are related:
        /// ProtocolException and the FaultException&lt;...&gt; types have to stay above catch
        /// (Exception), because C# rejects a specific catch placed after a general one.
        /// </summary>
        public static T InvokeMethod<T, P1, P2, P3>(RemoteAktion<T, P1, P2, P3> method, P1 param, P2 param2, P3 param3, bool isLoginRequered)
        {
            if (isLoginRequered && !LieferantDorleza.Instance.WebService.IsLoggedIn)
                return default(T);

            try
            {
                return OhneSynchronisationskontext(() => method(param, param2, param3));
            }
            catch (FaultException<Bestellclient.NoDatabaseException> ex)
            {
                Shared.WindowsApi.DefaultMessages.ShowNoDatabaseDialog(ex.ToString());
                return default(T);
            }
            catch (FaultException<Bestellclient.RecordLimitExidetException>)
            {
                Shared.WindowsApi.DefaultMessages.ShowResultRecordLimitDialog();
                return default(T);
            }
            catch (FaultException<Bestellclient.LoginRequiredException>)
            {
                if (LieferantDorleza.Instance.WebService.IsLoggedIn && LieferantDorleza.Instance.WebService.Login())
                {
                    // Repeats the three-argument call after a fresh login, with the gate checked
                    // again on entry.
                    return InvokeMethod(method, param, param2, param3, isLoginRequered);
                }
                else
                {
                    Shared.WindowsApi.DefaultMessages.ShowAnmeldungErfoderlichDialog();
                    return default(T);
                }
            }
            catch (FaultException<Bestellclient.RemoteException> ex)
            {
                if (ex.Reason.ToString().Contains("LoginRequiredException"))
                {
                    if (LieferantDorleza.Instance.WebService.IsLoggedIn && LieferantDorleza.Instance.WebService.Login())
                    {
                        return InvokeMethod(method, param, param2, param3, isLoginRequered);
                    }
                    else
                    {
                        Shared.WindowsApi.DefaultMessages.ShowAnmeldungErfoderlichDialog();
                        return default(T);
                    }
                }
                else
                {
                    Shared.WindowsApi.DefaultMessages.ShowServerErrorDialog(ex.ToString());
                    return default(T);
                }
            }
            catch (FaultException<Bestellclient.UnsupportetVersionException> ex)
            {
                Shared.WindowsApi.DefaultMessages.ShowUnsupportedVersionDialog(ex.ToString());
                return default(T);
            }
            catch (ProtocolException ex)
            {
                Shared.WindowsApi.DefaultMessages.ShowConnectionErrorDialog(ex.ToString());
                // Clearing the client here affects every later call made through any overload, not
                // just this arity.
                DorlezaWebService.WebserviceClient = null;
                return default(T);
            }
            catch (Exception ex)
            {
                Shared.WindowsApi.DefaultMessages.ShowConnectionErrorDialog(ex.ToString());
                DorlezaWebService.WebserviceClient = null;
                return default(T);
            }
        }

        /// <summary>
        /// Overload for four arguments, following the same gate, call and error mapping as the
        /// others.
        /// </summary>
        public static T InvokeMethod<T, P1, P2, P3, P4>(RemoteAktion<T, P1, P2, P3, P4> method, P1 param, P2 param2, P3 param3, P4 param4, bool isLoginRequered)
        {
            if (isLoginRequered && !LieferantDorleza.Instance.WebService.IsLoggedIn)
                return default(T);

            try
            {
                return OhneSynchronisationskontext(() => method(param, param2, param3, param4));
            }
            catch (FaultException<Bestellclient.NoDatabaseException> ex)
            {
                Shared.WindowsApi.DefaultMessages.ShowNoDatabaseDialog(ex.ToString());
                return default(T);
            }
            catch (FaultException<Bestellclient.RecordLimitExidetException>)
            {
                Shared.WindowsApi.DefaultMessages.ShowResultRecordLimitDialog();
                return default(T);
            }
            catch (FaultException<Bestellclient.LoginRequiredException>)
            {
                if (LieferantDorleza.Instance.WebService.IsLoggedIn && LieferantDorleza.Instance.WebService.Login())
                {
                    // Repeats the four-argument call once Login() has succeeded.
                    return InvokeMethod(method, param, param2, param3, param4, isLoginRequered);
                }
                else
                {
                    Shared.WindowsApi.DefaultMessages.ShowAnmeldungErfoderlichDialog();
                    return default(T);
                }
            }
            catch (FaultException<Bestellclient.RemoteException> ex)
            {
                if (ex.Reason.ToString().Contains("LoginRequiredException"))
                {
                    if (LieferantDorleza.Instance.WebService.IsLoggedIn && LieferantDorleza.Instance.WebService.Login())
                    {
                        return InvokeMethod(method, param, param2, param3, param4, isLoginRequered);
                    }
                    else
                    {
                        Shared.WindowsApi.DefaultMessages.ShowAnmeldungErfoderlichDialog();
                        return default(T);
                    }
                }
                else
                {
                    Shared.WindowsApi.DefaultMessages.ShowServerErrorDialog(ex.ToString());
                    return default(T);
                }
            }
            catch (FaultException<Bestellclient.UnsupportetVersionException> ex)
            {
                Shared.WindowsApi.DefaultMessages.ShowUnsupportedVersionDialog(ex.ToString());
                return default(T);
            }
            catch (ProtocolException ex)
            {
                Shared.WindowsApi.DefaultMessages.ShowConnectionErrorDialog(ex.ToString());
                DorlezaWebService.WebserviceClient = null;
                return default(T);
            }
            catch (Exception ex)
            {
                Shared.WindowsApi.DefaultMessages.ShowConnectionErrorDialog(ex.ToString());
                DorlezaWebService.WebserviceClient = null;
                return default(T);
            }
        }

        /// <summary>
        /// Overload for five arguments, the highest arity handled here. A remote method with more
        /// arguments would need another overload together with a matching RemoteAktion delegate.
        /// </summary>
        public static T InvokeMethod<T, P1, P2, P3, P4, P5>(RemoteAktion<T, P1, P2, P3, P4, P5> method, P1 param, P2 param2, P3 param3, P4 param4, P5 param5, bool isLoginRequered)
        {
            if (isLoginRequered && !LieferantDorleza.Instance.WebService.IsLoggedIn)
                return default(T);

            try
            {
                return OhneSynchronisationskontext(() => method(param, param2, param3, param4, param5));
            }
            catch (FaultException<Bestellclient.NoDatabaseException> ex)
            {
                Shared.WindowsApi.DefaultMessages.ShowNoDatabaseDialog(ex.ToString());
                return default(T);
            }
            catch (FaultException<Bestellclient.RecordLimitExidetException>)
            {
                Shared.WindowsApi.DefaultMessages.ShowResultRecordLimitDialog();
                return default(T);
            }
            catch (FaultException<Bestellclient.LoginRequiredException>)
            {
                if (LieferantDorleza.Instance.WebService.IsLoggedIn && LieferantDorleza.Instance.WebService.Login())
                {
                    // Repeats the five-argument call with the same captured values after re-login.
                    return InvokeMethod(method, param, param2, param3, param4, param5, isLoginRequered);
                }
                else
                {
                    Shared.WindowsApi.DefaultMessages.ShowAnmeldungErfoderlichDialog();
                    return default(T);
                }
            }
            catch (FaultException<Bestellclient.RemoteException> ex)
            {
                if (ex.Reason.ToString().Contains("LoginRequiredException"))
                {
                    if (LieferantDorleza.Instance.WebService.IsLoggedIn && LieferantDorleza.Instance.WebService.Login())
                    {
                        return InvokeMethod(method, param, param2, param3, param4, param5, isLoginRequered);
                    }
                    else
                    {
                        Shared.WindowsApi.DefaultMessages.ShowAnmeldungErfoderlichDialog();
                        return default(T);
                    }
                }
                else
                {
                    Shared.WindowsApi.DefaultMessages.ShowServerErrorDialog(ex.ToString());
                    return default(T);
                }
            }
            catch (FaultException<Bestellclient.UnsupportetVersionException> ex)
            {
                Shared.WindowsApi.DefaultMessages.ShowUnsupportedVersionDialog(ex.ToString());
                return default(T);
            }
            catch (ProtocolException ex)
            {
                Shared.WindowsApi.DefaultMessages.ShowConnectionErrorDialog(ex.ToString());
                DorlezaWebService.WebserviceClient = null;
                return default(T);
            }
            catch (Exception ex)
            {
                // Last resort for the five-argument call: the error is reported as a connection
                // problem, the shared client is cleared, and default(T) is returned instead of
                // throwing.
                Shared.WindowsApi.DefaultMessages.ShowConnectionErrorDialog(ex.ToString());
                DorlezaWebService.WebserviceClient = null;
                return default(T);
            }
        }
    }
}
