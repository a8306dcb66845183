/*
 * Declares both ends of the OfosGrpcService contract. OfosGrpcServiceBase has one virtual method
 * per remote call, 64 in all, and each one fails with StatusCode.Unimplemented until a server
 * subclass overrides it; BindServiceMethod points ASP.NET Core gRPC at OfosGrpcService.BindService
 * to wire those overrides to incoming calls. OfosGrpcServiceClient mirrors the same 64 calls as
 * pairs of overloads: one folds headers, deadline and token into a CallOptions, and the other
 * passes the method descriptor and request to CallInvoker.AsyncUnaryCall. Every call is unary,
 * which lets Program run them all over gRPC-Web.
 */
#pragma warning disable 0414, 1591, 8981
#region Designer generated code

using grpc = global::Grpc.Core;

namespace OfosProto {
  public static partial class OfosGrpcService
  {
    /// <summary>
    /// Caches, once per message type T, whether T is or implements Google.Protobuf's
    /// IBufferMessage. The flag lives in a static readonly field of the closed generic class, so
    /// the reflection check runs only on first use for each T.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static class __Helper_MessageCache<T>
    {
      public static readonly bool IsBufferMessage = global::System.Reflection.IntrospectionExtensions.GetTypeInfo(typeof(global::Google.Protobuf.IBufferMessage)).IsAssignableFrom(typeof(T));
    }

    /// <summary>Base class for server-side implementations of OfosGrpcService</summary>
    [grpc::BindServiceMethod(typeof(OfosGrpcService), "BindService")]
    public abstract partial class OfosGrpcServiceBase
    {
      /// <summary>
      /// A server class derives from OfosGrpcServiceBase and overrides the calls it serves; its
      /// ServerCallContext gives it the call's request headers, deadline and cancellation token.
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::OfosProto.LoginResponse> LoginToServer(global::OfosProto.LoginRequest request, grpc::ServerCallContext context)
      {
        // The gRPC server turns an RpcException thrown here into the call's status. The client
        // therefore gets StatusCode.Unimplemented with an empty detail string, and every method of
        // this class behaves this way until overridden.
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// An override that has nothing to await can return Task.FromResult with the
      /// ReadArtikelResponse; it need not be declared async.
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::OfosProto.ReadArtikelResponse> ReadArtikel(global::OfosProto.ReadArtikelRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// The message names put the verb second (TranslationReadRequest), while most pairs in this
      /// service begin with it; the client reaches this override through ReadTranslationsAsync.
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::OfosProto.TranslationReadResponse> ReadTranslations(global::OfosProto.TranslationReadRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// Each call is overridden on its own: a server that overrides ReadSettings but not
      /// WriteSettings still answers WriteSettings with Unimplemented.
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::OfosProto.ReadSettingsResponse> ReadSettings(global::OfosProto.ReadSettingsRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// The response type is named WriteettingsResponse, and an override has to declare exactly
      /// that return type to override this method.
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::OfosProto.WriteettingsResponse> WriteSettings(global::OfosProto.WriteSettingsRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// ReadCachedDataRequest is also the request type of ReadEarlyCachedData, so one request
      /// message fits either call; the two differ in response type and in the server method that
      /// runs.
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::OfosProto.ReadCachedDataResponse> ReadCachedData(global::OfosProto.ReadCachedDataRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// Overriding ReadCachedData does not cover this call, although both take the same request
      /// type.
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::OfosProto.ReadEarlyCachedDataResponse> ReadEarlyCachedData(global::OfosProto.ReadCachedDataRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// Unlike the two cached-data calls above, this one has its own request type.
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::OfosProto.ReadKundenCachedDataResponse> ReadKundenCachedData(global::OfosProto.ReadKundenCachedDataRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// An override reports a refused call by throwing an RpcException with a chosen status code.
      /// The client sees that exception when it awaits AddBestellungAsync.
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::OfosProto.AddBestellungResponse> AddBestellung(global::OfosProto.AddBestellungRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// The method name is plural while both message types are singular, ReadBestellungRequest and
      /// ReadBestellungResponse.
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::OfosProto.ReadBestellungResponse> ReadBestellungen(global::OfosProto.ReadBestellungRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// The context's CancellationToken fires when the client cancels or its deadline passes. An
      /// override can pass the token on to long-running work so that the work stops with the call.
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::OfosProto.BestellungReportResponse> GetBestellungReport(global::OfosProto.BestellungReportRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// UpdateBestellung stands beside AddBestellung and DeleteBestellung, and a server has to
      /// override all three separately to serve them.
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::OfosProto.UpdateBestellungResponse> UpdateBestellung(global::OfosProto.UpdateBestellungRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::OfosProto.DeleteBestellungResponse> DeleteBestellung(global::OfosProto.DeleteBestellungRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// Opens the three ArtikelStamm calls (read, write, delete), each with request and response
      /// types named after the call.
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::OfosProto.ReadArtikelStammResponse> ReadArtikelStamm(global::OfosProto.ReadArtikelStammRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::OfosProto.WriteArtikelStammResponse> WriteArtikelStamm(global::OfosProto.WriteArtikelStammRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::OfosProto.DeleteArtikelStammResponse> DeleteArtikelStamm(global::OfosProto.DeleteArtikelStammRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// This method and its message types are spelled WriteArtikeTranslation, and the client's
      /// WriteArtikeTranslationAsync uses the same spelling; an override has to keep it.
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::OfosProto.WriteArtikeTranslationResponse> WriteArtikeTranslation(global::OfosProto.WriteArtikeTranslationRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// The method is DeleteArtikeTranslation, the request DeleteArtikelTranslationRequest and the
      /// response DeleteArtikelTranslatioResponse; all three spellings differ, and each has to be
      /// used as written.
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::OfosProto.DeleteArtikelTranslatioResponse> DeleteArtikeTranslation(global::OfosProto.DeleteArtikelTranslationRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// DeletePreis below is the matching delete call; ReadArtikelPreise further down has its own
      /// message types.
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::OfosProto.WritePreisResponse> WritePreis(global::OfosProto.WritePreisRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::OfosProto.DeletePreisResponse> DeletePreis(global::OfosProto.DeletePreisRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// Opens the three User calls (read, write, delete), each with its own request and response
      /// type.
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::OfosProto.ReadUserResponse> ReadUser(global::OfosProto.ReadUserRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::OfosProto.WriteUserResponse> WriteUser(global::OfosProto.WriteUserRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::OfosProto.DeleteUserResponse> DeleteUser(global::OfosProto.DeleteUserRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// This call has no Read or Delete counterpart in the service.
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::OfosProto.WriteUsersArtikelGrpResponse> WriteUsersArtikelGrp(global::OfosProto.WriteUsersArtikelGrpRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// The method is ResetBenuterPW, the request ResetBenutzerPWRequest and the response
      /// ResetBenutzerPWRResponse; each name has to be used exactly as shown.
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::OfosProto.ResetBenutzerPWRResponse> ResetBenuterPW(global::OfosProto.ResetBenutzerPWRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// ResetPassword is separate from ResetBenuterPW, with its own message types, and overriding
      /// one leaves the other Unimplemented.
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::OfosProto.ResetPWResponse> ResetPassword(global::OfosProto.ResetPWRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// The method name is plural (ReadEmailSettings), while the messages and WriteEmailSetting
      /// below are singular.
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::OfosProto.ReadEmailSettingResponse> ReadEmailSettings(global::OfosProto.ReadEmailSettingRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::OfosProto.WriteEmailSettingResponse> WriteEmailSetting(global::OfosProto.WriteEmailSettingRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// The matching write goes through WriteArtikelFactsheet further down, which is a separate
      /// override.
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::OfosProto.ReadFactsheetResponse> ReadFactsheet(global::OfosProto.ReadFactsheetRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// Opens the four Anmeldung calls (read, write, take over, delete), each with its own request
      /// and response type.
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::OfosProto.ReadAnmeldungResponse> ReadAnmeldungen(global::OfosProto.ReadAnmeldungRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::OfosProto.WriteAnmeldungResponse> WriteAnmeldung(global::OfosProto.WriteAnmeldungRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::OfosProto.TakeOverAnmeldungResponse> TakeOverAnmeldung(global::OfosProto.TakeOverAnmeldungRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::OfosProto.DeleteAnmeldungResponse> DeleteAnmeldung(global::OfosProto.DeleteAnmeldungRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// WriteRabatt below is the matching write; the service has no delete call for Rabatt.
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::OfosProto.ReadRabattResponse> ReadRabatte(global::OfosProto.ReadRabattRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::OfosProto.WriteRabattResponse> WriteRabatt(global::OfosProto.WriteRabattRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// The whole request arrives as a single message, because no method of this service streams.
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::OfosProto.WriteArtikelBildResponse> WriteArtikelBild(global::OfosProto.WriteArtikelBildRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::OfosProto.WriteArtikelFactsheetResponse> WriteArtikelFactsheet(global::OfosProto.WriteArtikelFactsheetRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::OfosProto.ReadArtikelPreisResponse> ReadArtikelPreise(global::OfosProto.ReadArtikelPreisRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// GetRepArtikelListReport and GetRepArtikelListAsReport take and return the same two message
      /// types. Only the override the server runs tells them apart.
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::OfosProto.RepArtikelListeResponse> GetRepArtikelListReport(global::OfosProto.RepArtikelListeRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// GetRepPreisListReport shares RepPreisListeRequest and RepPreisListeResponse with
      /// GetRepPreisListeAsReport in the same way.
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::OfosProto.RepPreisListeResponse> GetRepPreisListReport(global::OfosProto.RepPreisListeRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// A client may send identical messages to this call and to GetRepArtikelListReport, yet the
      /// server can answer them differently.
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::OfosProto.RepArtikelListeResponse> GetRepArtikelListAsReport(global::OfosProto.RepArtikelListeRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// This method name has Liste, while GetRepPreisListReport has List; each client method uses
      /// the same spelling as its server method.
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::OfosProto.RepPreisListeResponse> GetRepPreisListeAsReport(global::OfosProto.RepPreisListeRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// Opens the seven ArtikelGruppe calls: read, write, delete, Bild, and three translation
      /// calls.
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::OfosProto.ReadArtikelGruppenResponse> ReadArtikelGruppen(global::OfosProto.ReadArtikelGruppenRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::OfosProto.WriteArtikelGruppenResponse> WriteArtikelGruppen(global::OfosProto.WriteArtikelGruppenRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::OfosProto.DeleteArtikelGruppeResponse> DeleteArtikelGruppe(global::OfosProto.DeleteArtikelGruppeRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// The response type is spelled WriteArtikelgruppenBildResponse, with a lower-case g.
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::OfosProto.WriteArtikelgruppenBildResponse> WriteArtikelGruppenBild(global::OfosProto.WriteArtikelGruppenBildRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// The response type is named ReadArtikelGruppenranslationResponse and has to be used as
      /// written.
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::OfosProto.ReadArtikelGruppenranslationResponse> ReadArtikelGruppenTranslations(global::OfosProto.ReadArtikelGruppenTranslationRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::OfosProto.WriteArtikelGruppeTranslationResponse> WriteArtikelGruppeTranslation(global::OfosProto.WriteArtikelGruppeTranslationRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// The response type is DeleteArtikelGruppeTranslatioResponse, while the request ends in
      /// Translation.
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::OfosProto.DeleteArtikelGruppeTranslatioResponse> DeleteArtikelGruppeTranslation(global::OfosProto.DeleteArtikelGruppeTranslationRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// Opens the SubGruppe calls, which match the ArtikelGruppe calls above one for one: read,
      /// Bild, write, delete and three translation calls.
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::OfosProto.ReadArtikelSubGruppenResponse> ReadArtikelSubGruppen(global::OfosProto.ReadArtikelSubGruppenRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// The response type is spelled WriteArtikelSubgruppenBildResponse, with a lower-case g.
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::OfosProto.WriteArtikelSubgruppenBildResponse> WriteArtikelSubGruppenBild(global::OfosProto.WriteArtikelSubGruppenBildRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// The response type is named WriteArtikeSubGruppenResponse, while the request is
      /// WriteArtikelSubGruppenRequest.
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::OfosProto.WriteArtikeSubGruppenResponse> WriteArtikelSubGruppen(global::OfosProto.WriteArtikelSubGruppenRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::OfosProto.DeleteArtikelSubGruppeResponse> DeleteArtikelSubGruppe(global::OfosProto.DeleteArtikelSubGruppeRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::OfosProto.ReadArtikelSubGruppenTranslationResponse> ReadArtikelSubGruppenTranslations(global::OfosProto.ReadArtikelSubGruppenTranslationRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::OfosProto.WriteArtikelSubGruppeTranslationResponse> WriteArtikelSubGruppeTranslation(global::OfosProto.WriteArtikelSubGruppeTranslationRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// The response type ends in TranslatioResponse, as it does for the ArtikelGruppe
      /// delete-translation call.
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::OfosProto.DeleteArtikelSubGruppeTranslatioResponse> DeleteArtikelSubGruppeTranslation(global::OfosProto.DeleteArtikelSubGruppeTranslationRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::OfosProto.ReadTTFResponse> ReadTTFonts(global::OfosProto.ReadTTFRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// The message types are ReadFakturaInputRequest and ReadFakturaInputResponse, not named
      /// after the method, so overrides and callers match on the types.
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::OfosProto.ReadFakturaInputResponse> GenerateFakturaLauf(global::OfosProto.ReadFakturaInputRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::OfosProto.ReadKundenResponse> ReadKunden(global::OfosProto.ReadKundenRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// This call and the Write and Delete history calls below leave Kunden out of their message
      /// names (ReadHistoryRequest and so on).
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::OfosProto.ReadHistoryResponse> ReadKundenHistory(global::OfosProto.ReadHistoryRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::OfosProto.WriteHistoryResponse> WriteKundenHistory(global::OfosProto.WriteHistoryRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::OfosProto.DeleteHistoryResponse> DeleteKundenHistory(global::OfosProto.DeleteHistoryRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::OfosProto.ReadKundenInfoResponse> ReadKundenInfo(global::OfosProto.ReadKundenInfoRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// The last server call. An override whose task never completes keeps the client waiting
      /// until the client's deadline, or indefinitely if the client set none.
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::OfosProto.WriteFakturaResponse> WriteFakturaToFinance(global::OfosProto.WriteFakturaRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }
    }

    /// <summary>Client for OfosGrpcService</summary>
    public partial class OfosGrpcServiceClient : grpc::ClientBase<OfosGrpcServiceClient>
    {
      /// <summary>Creates a new client for OfosGrpcService</summary>
      /// <param name="channel">The channel to use to make remote calls.</param>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public OfosGrpcServiceClient(grpc::ChannelBase channel) : base(channel)
      {
      }
      /// <summary>Creates a new client for OfosGrpcService that uses a custom <c>CallInvoker</c>.</summary>
      /// <param name="callInvoker">The callInvoker to use to make remote calls.</param>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public OfosGrpcServiceClient(grpc::CallInvoker callInvoker) : base(callInvoker)
      {
      }
      /// <summary>Protected parameterless constructor to allow creation of test doubles.</summary>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      protected OfosGrpcServiceClient() : base()
      {
      }
      /// <summary>Protected constructor to allow creation of configured clients.</summary>
      /// <param name="configuration">The client configuration.</param>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      protected OfosGrpcServiceClient(ClientBaseConfiguration configuration) : base(configuration)
      {
      }

      /// <summary>
      /// A null headers argument adds no metadata, a null deadline sets none, and the default token
      /// never cancels. The call starts at once; awaiting the returned AsyncUnaryCall yields the
      /// LoginResponse, or throws an RpcException when the status is not OK.
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.LoginResponse> LoginToServerAsync(global::OfosProto.LoginRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        // A new CallOptions is built for every call, so headers or a deadline passed here apply to
        // this call only.
        return LoginToServerAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      /// Each headers/deadline overload forwards to a CallOptions overload like this one; a caller
      /// that already holds a CallOptions, for instance with credentials or write options, can call
      /// it directly.
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.LoginResponse> LoginToServerAsync(global::OfosProto.LoginRequest request, grpc::CallOptions options)
      {
        // CallInvoker comes from the channel given to the constructor, which in Program is the
        // gRPC-Web channel. The null host leaves the target to the channel, and the method
        // descriptor names the service and call and carries the marshallers for both messages.
        return CallInvoker.AsyncUnaryCall(__Method_LoginToServer, null, options, request);
      }
      /// <summary>
      /// Besides the response, the AsyncUnaryCall exposes ResponseHeadersAsync, GetStatus and
      /// GetTrailers; GetStatus and GetTrailers can be read only after the call has finished.
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.ReadArtikelResponse> ReadArtikelAsync(global::OfosProto.ReadArtikelRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return ReadArtikelAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.ReadArtikelResponse> ReadArtikelAsync(global::OfosProto.ReadArtikelRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_ReadArtikel, null, options, request);
      }
      /// <summary>
      /// Disposing the returned AsyncUnaryCall before it finishes cancels the call, and awaiting it
      /// afterwards throws an RpcException with StatusCode.Cancelled.
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.TranslationReadResponse> ReadTranslationsAsync(global::OfosProto.TranslationReadRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return ReadTranslationsAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.TranslationReadResponse> ReadTranslationsAsync(global::OfosProto.TranslationReadRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_ReadTranslations, null, options, request);
      }
      /// <summary>
      /// The deadline is an absolute time, not a timeout: to allow five seconds, pass
      /// DateTime.UtcNow.AddSeconds(5). When it passes, awaiting the call throws with
      /// StatusCode.DeadlineExceeded.
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.ReadSettingsResponse> ReadSettingsAsync(global::OfosProto.ReadSettingsRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return ReadSettingsAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.ReadSettingsResponse> ReadSettingsAsync(global::OfosProto.ReadSettingsRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_ReadSettings, null, options, request);
      }
      /// <summary>
      /// Cancelling the token while the call is running ends it with StatusCode.Cancelled.
      /// Cancelling after the response has arrived does not change the result.
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.WriteettingsResponse> WriteSettingsAsync(global::OfosProto.WriteSettingsRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return WriteSettingsAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.WriteettingsResponse> WriteSettingsAsync(global::OfosProto.WriteSettingsRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_WriteSettings, null, options, request);
      }
      /// <summary>
      /// The same ReadCachedDataRequest type also feeds ReadEarlyCachedDataAsync; only the
      /// descriptor passed on differs, and with it the server method and the response type.
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.ReadCachedDataResponse> ReadCachedDataAsync(global::OfosProto.ReadCachedDataRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return ReadCachedDataAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.ReadCachedDataResponse> ReadCachedDataAsync(global::OfosProto.ReadCachedDataRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_ReadCachedData, null, options, request);
      }
      /// <summary>
      /// Same request type as ReadCachedDataAsync, but a different descriptor, so the server runs
      /// ReadEarlyCachedData and the answer is a ReadEarlyCachedDataResponse.
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.ReadEarlyCachedDataResponse> ReadEarlyCachedDataAsync(global::OfosProto.ReadCachedDataRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return ReadEarlyCachedDataAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.ReadEarlyCachedDataResponse> ReadEarlyCachedDataAsync(global::OfosProto.ReadCachedDataRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_ReadEarlyCachedData, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.ReadKundenCachedDataResponse> ReadKundenCachedDataAsync(global::OfosProto.ReadKundenCachedDataRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return ReadKundenCachedDataAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.ReadKundenCachedDataResponse> ReadKundenCachedDataAsync(global::OfosProto.ReadKundenCachedDataRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_ReadKundenCachedData, null, options, request);
      }
      /// <summary>
      /// This method itself does not repeat a failed call, so calling AddBestellungAsync again
      /// after an error sends a new, separate request.
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.AddBestellungResponse> AddBestellungAsync(global::OfosProto.AddBestellungRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return AddBestellungAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.AddBestellungResponse> AddBestellungAsync(global::OfosProto.AddBestellungRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_AddBestellung, null, options, request);
      }
      /// <summary>
      /// Awaiting the AsyncUnaryCall directly and awaiting its ResponseAsync yield the same
      /// ReadBestellungResponse, because its awaiter waits on ResponseAsync.
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.ReadBestellungResponse> ReadBestellungenAsync(global::OfosProto.ReadBestellungRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return ReadBestellungenAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.ReadBestellungResponse> ReadBestellungenAsync(global::OfosProto.ReadBestellungRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_ReadBestellungen, null, options, request);
      }
      /// <summary>
      /// Metadata keys in headers are turned to lower case, and a key ending in "-bin" has to carry
      /// a byte-array value.
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.BestellungReportResponse> GetBestellungReportAsync(global::OfosProto.BestellungReportRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetBestellungReportAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.BestellungReportResponse> GetBestellungReportAsync(global::OfosProto.BestellungReportRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_GetBestellungReport, null, options, request);
      }
      /// <summary>
      /// Every overload is virtual, so a test subclass built on the protected parameterless
      /// constructor can override this and return a prepared AsyncUnaryCall without any channel.
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.UpdateBestellungResponse> UpdateBestellungAsync(global::OfosProto.UpdateBestellungRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return UpdateBestellungAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.UpdateBestellungResponse> UpdateBestellungAsync(global::OfosProto.UpdateBestellungRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_UpdateBestellung, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.DeleteBestellungResponse> DeleteBestellungAsync(global::OfosProto.DeleteBestellungRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return DeleteBestellungAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.DeleteBestellungResponse> DeleteBestellungAsync(global::OfosProto.DeleteBestellungRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_DeleteBestellung, null, options, request);
      }
      /// <summary>
      /// Opens the client side of the three ArtikelStamm calls, each routed by its own descriptor
      /// to the server method of the same name.
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.ReadArtikelStammResponse> ReadArtikelStammAsync(global::OfosProto.ReadArtikelStammRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return ReadArtikelStammAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.ReadArtikelStammResponse> ReadArtikelStammAsync(global::OfosProto.ReadArtikelStammRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_ReadArtikelStamm, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.WriteArtikelStammResponse> WriteArtikelStammAsync(global::OfosProto.WriteArtikelStammRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return WriteArtikelStammAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.WriteArtikelStammResponse> WriteArtikelStammAsync(global::OfosProto.WriteArtikelStammRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_WriteArtikelStamm, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.DeleteArtikelStammResponse> DeleteArtikelStammAsync(global::OfosProto.DeleteArtikelStammRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return DeleteArtikelStammAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.DeleteArtikelStammResponse> DeleteArtikelStammAsync(global::OfosProto.DeleteArtikelStammRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_DeleteArtikelStamm, null, options, request);
      }
      /// <summary>
      /// Keeps the spelling WriteArtikeTranslation, which matches its descriptor and the server
      /// method.
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.WriteArtikeTranslationResponse> WriteArtikeTranslationAsync(global::OfosProto.WriteArtikeTranslationRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return WriteArtikeTranslationAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.WriteArtikeTranslationResponse> WriteArtikeTranslationAsync(global::OfosProto.WriteArtikeTranslationRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_WriteArtikeTranslation, null, options, request);
      }
      /// <summary>
      /// Takes a DeleteArtikelTranslationRequest and yields a DeleteArtikelTranslatioResponse,
      /// matching the server method's types.
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.DeleteArtikelTranslatioResponse> DeleteArtikeTranslationAsync(global::OfosProto.DeleteArtikelTranslationRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return DeleteArtikeTranslationAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.DeleteArtikelTranslatioResponse> DeleteArtikeTranslationAsync(global::OfosProto.DeleteArtikelTranslationRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_DeleteArtikeTranslation, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.WritePreisResponse> WritePreisAsync(global::OfosProto.WritePreisRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return WritePreisAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.WritePreisResponse> WritePreisAsync(global::OfosProto.WritePreisRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_WritePreis, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.DeletePreisResponse> DeletePreisAsync(global::OfosProto.DeletePreisRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return DeletePreisAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.DeletePreisResponse> DeletePreisAsync(global::OfosProto.DeletePreisRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_DeletePreis, null, options, request);
      }
      /// <summary>
      /// Each User call gets its own CallOptions, so a deadline set for ReadUserAsync does not
      /// carry over to a following WriteUserAsync.
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.ReadUserResponse> ReadUserAsync(global::OfosProto.ReadUserRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return ReadUserAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.ReadUserResponse> ReadUserAsync(global::OfosProto.ReadUserRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_ReadUser, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.WriteUserResponse> WriteUserAsync(global::OfosProto.WriteUserRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return WriteUserAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.WriteUserResponse> WriteUserAsync(global::OfosProto.WriteUserRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_WriteUser, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.DeleteUserResponse> DeleteUserAsync(global::OfosProto.DeleteUserRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return DeleteUserAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.DeleteUserResponse> DeleteUserAsync(global::OfosProto.DeleteUserRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_DeleteUser, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.WriteUsersArtikelGrpResponse> WriteUsersArtikelGrpAsync(global::OfosProto.WriteUsersArtikelGrpRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return WriteUsersArtikelGrpAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.WriteUsersArtikelGrpResponse> WriteUsersArtikelGrpAsync(global::OfosProto.WriteUsersArtikelGrpRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_WriteUsersArtikelGrp, null, options, request);
      }
      /// <summary>
      /// Takes ResetBenutzerPWRequest, a type separate from ResetPWRequest, which only
      /// ResetPasswordAsync accepts.
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.ResetBenutzerPWRResponse> ResetBenuterPWAsync(global::OfosProto.ResetBenutzerPWRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return ResetBenuterPWAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.ResetBenutzerPWRResponse> ResetBenuterPWAsync(global::OfosProto.ResetBenutzerPWRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_ResetBenuterPW, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.ResetPWResponse> ResetPasswordAsync(global::OfosProto.ResetPWRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return ResetPasswordAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.ResetPWResponse> ResetPasswordAsync(global::OfosProto.ResetPWRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_ResetPassword, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.ReadEmailSettingResponse> ReadEmailSettingsAsync(global::OfosProto.ReadEmailSettingRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return ReadEmailSettingsAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.ReadEmailSettingResponse> ReadEmailSettingsAsync(global::OfosProto.ReadEmailSettingRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_ReadEmailSettings, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.WriteEmailSettingResponse> WriteEmailSettingAsync(global::OfosProto.WriteEmailSettingRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return WriteEmailSettingAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.WriteEmailSettingResponse> WriteEmailSettingAsync(global::OfosProto.WriteEmailSettingRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_WriteEmailSetting, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.ReadFactsheetResponse> ReadFactsheetAsync(global::OfosProto.ReadFactsheetRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return ReadFactsheetAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.ReadFactsheetResponse> ReadFactsheetAsync(global::OfosProto.ReadFactsheetRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_ReadFactsheet, null, options, request);
      }
      /// <summary>
      /// A failed call throws RpcException when awaited; its StatusCode and Status.Detail tell a
      /// server-side error apart from Unimplemented, which comes with an empty detail.
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.ReadAnmeldungResponse> ReadAnmeldungenAsync(global::OfosProto.ReadAnmeldungRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return ReadAnmeldungenAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.ReadAnmeldungResponse> ReadAnmeldungenAsync(global::OfosProto.ReadAnmeldungRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_ReadAnmeldungen, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.WriteAnmeldungResponse> WriteAnmeldungAsync(global::OfosProto.WriteAnmeldungRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return WriteAnmeldungAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.WriteAnmeldungResponse> WriteAnmeldungAsync(global::OfosProto.WriteAnmeldungRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_WriteAnmeldung, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.TakeOverAnmeldungResponse> TakeOverAnmeldungAsync(global::OfosProto.TakeOverAnmeldungRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return TakeOverAnmeldungAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.TakeOverAnmeldungResponse> TakeOverAnmeldungAsync(global::OfosProto.TakeOverAnmeldungRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_TakeOverAnmeldung, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.DeleteAnmeldungResponse> DeleteAnmeldungAsync(global::OfosProto.DeleteAnmeldungRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return DeleteAnmeldungAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.DeleteAnmeldungResponse> DeleteAnmeldungAsync(global::OfosProto.DeleteAnmeldungRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_DeleteAnmeldung, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.ReadRabattResponse> ReadRabatteAsync(global::OfosProto.ReadRabattRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return ReadRabatteAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.ReadRabattResponse> ReadRabatteAsync(global::OfosProto.ReadRabattRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_ReadRabatte, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.WriteRabattResponse> WriteRabattAsync(global::OfosProto.WriteRabattRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return WriteRabattAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.WriteRabattResponse> WriteRabattAsync(global::OfosProto.WriteRabattRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_WriteRabatt, null, options, request);
      }
      /// <summary>
      /// The whole request is sent as one message. Program sets no send limit on the channel, so
      /// any limit on large Bild requests comes from the server side.
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.WriteArtikelBildResponse> WriteArtikelBildAsync(global::OfosProto.WriteArtikelBildRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return WriteArtikelBildAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.WriteArtikelBildResponse> WriteArtikelBildAsync(global::OfosProto.WriteArtikelBildRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_WriteArtikelBild, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.WriteArtikelFactsheetResponse> WriteArtikelFactsheetAsync(global::OfosProto.WriteArtikelFactsheetRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return WriteArtikelFactsheetAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.WriteArtikelFactsheetResponse> WriteArtikelFactsheetAsync(global::OfosProto.WriteArtikelFactsheetRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_WriteArtikelFactsheet, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.ReadArtikelPreisResponse> ReadArtikelPreiseAsync(global::OfosProto.ReadArtikelPreisRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return ReadArtikelPreiseAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.ReadArtikelPreisResponse> ReadArtikelPreiseAsync(global::OfosProto.ReadArtikelPreisRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_ReadArtikelPreise, null, options, request);
      }
      /// <summary>
      /// A response larger than the channel's receive limit fails with
      /// StatusCode.ResourceExhausted. Program sets no MaxReceiveMessageSize, so the GrpcChannel
      /// default of 4 MB applies.
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.RepArtikelListeResponse> GetRepArtikelListReportAsync(global::OfosProto.RepArtikelListeRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetRepArtikelListReportAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.RepArtikelListeResponse> GetRepArtikelListReportAsync(global::OfosProto.RepArtikelListeRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_GetRepArtikelListReport, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.RepPreisListeResponse> GetRepPreisListReportAsync(global::OfosProto.RepPreisListeRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetRepPreisListReportAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.RepPreisListeResponse> GetRepPreisListReportAsync(global::OfosProto.RepPreisListeRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_GetRepPreisListReport, null, options, request);
      }
      /// <summary>
      /// Sends the same RepArtikelListeRequest type as GetRepArtikelListReportAsync, but its
      /// descriptor routes the call to GetRepArtikelListAsReport on the server.
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.RepArtikelListeResponse> GetRepArtikelListAsReportAsync(global::OfosProto.RepArtikelListeRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetRepArtikelListAsReportAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.RepArtikelListeResponse> GetRepArtikelListAsReportAsync(global::OfosProto.RepArtikelListeRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_GetRepArtikelListAsReport, null, options, request);
      }
      /// <summary>
      /// Spelled Liste, like its server method; GetRepPreisListReportAsync above takes the same
      /// message types under a different descriptor.
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.RepPreisListeResponse> GetRepPreisListeAsReportAsync(global::OfosProto.RepPreisListeRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetRepPreisListeAsReportAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.RepPreisListeResponse> GetRepPreisListeAsReportAsync(global::OfosProto.RepPreisListeRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_GetRepPreisListeAsReport, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.ReadArtikelGruppenResponse> ReadArtikelGruppenAsync(global::OfosProto.ReadArtikelGruppenRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return ReadArtikelGruppenAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.ReadArtikelGruppenResponse> ReadArtikelGruppenAsync(global::OfosProto.ReadArtikelGruppenRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_ReadArtikelGruppen, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.WriteArtikelGruppenResponse> WriteArtikelGruppenAsync(global::OfosProto.WriteArtikelGruppenRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return WriteArtikelGruppenAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.WriteArtikelGruppenResponse> WriteArtikelGruppenAsync(global::OfosProto.WriteArtikelGruppenRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_WriteArtikelGruppen, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.DeleteArtikelGruppeResponse> DeleteArtikelGruppeAsync(global::OfosProto.DeleteArtikelGruppeRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return DeleteArtikelGruppeAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.DeleteArtikelGruppeResponse> DeleteArtikelGruppeAsync(global::OfosProto.DeleteArtikelGruppeRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_DeleteArtikelGruppe, null, options, request);
      }
      /// <summary>
      /// The result type carries the lower-case g of WriteArtikelgruppenBildResponse, as the server
      /// method does.
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.WriteArtikelgruppenBildResponse> WriteArtikelGruppenBildAsync(global::OfosProto.WriteArtikelGruppenBildRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return WriteArtikelGruppenBildAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.WriteArtikelgruppenBildResponse> WriteArtikelGruppenBildAsync(global::OfosProto.WriteArtikelGruppenBildRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_WriteArtikelGruppenBild, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.ReadArtikelGruppenranslationResponse> ReadArtikelGruppenTranslationsAsync(global::OfosProto.ReadArtikelGruppenTranslationRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return ReadArtikelGruppenTranslationsAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.ReadArtikelGruppenranslationResponse> ReadArtikelGruppenTranslationsAsync(global::OfosProto.ReadArtikelGruppenTranslationRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_ReadArtikelGruppenTranslations, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.WriteArtikelGruppeTranslationResponse> WriteArtikelGruppeTranslationAsync(global::OfosProto.WriteArtikelGruppeTranslationRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return WriteArtikelGruppeTranslationAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.WriteArtikelGruppeTranslationResponse> WriteArtikelGruppeTranslationAsync(global::OfosProto.WriteArtikelGruppeTranslationRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_WriteArtikelGruppeTranslation, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.DeleteArtikelGruppeTranslatioResponse> DeleteArtikelGruppeTranslationAsync(global::OfosProto.DeleteArtikelGruppeTranslationRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return DeleteArtikelGruppeTranslationAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.DeleteArtikelGruppeTranslatioResponse> DeleteArtikelGruppeTranslationAsync(global::OfosProto.DeleteArtikelGruppeTranslationRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_DeleteArtikelGruppeTranslation, null, options, request);
      }
      /// <summary>
      /// Opens the client side of the seven SubGruppe calls, which match the ArtikelGruppe calls
      /// above one for one.
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.ReadArtikelSubGruppenResponse> ReadArtikelSubGruppenAsync(global::OfosProto.ReadArtikelSubGruppenRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return ReadArtikelSubGruppenAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.ReadArtikelSubGruppenResponse> ReadArtikelSubGruppenAsync(global::OfosProto.ReadArtikelSubGruppenRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_ReadArtikelSubGruppen, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.WriteArtikelSubgruppenBildResponse> WriteArtikelSubGruppenBildAsync(global::OfosProto.WriteArtikelSubGruppenBildRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return WriteArtikelSubGruppenBildAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.WriteArtikelSubgruppenBildResponse> WriteArtikelSubGruppenBildAsync(global::OfosProto.WriteArtikelSubGruppenBildRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_WriteArtikelSubGruppenBild, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.WriteArtikeSubGruppenResponse> WriteArtikelSubGruppenAsync(global::OfosProto.WriteArtikelSubGruppenRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return WriteArtikelSubGruppenAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.WriteArtikeSubGruppenResponse> WriteArtikelSubGruppenAsync(global::OfosProto.WriteArtikelSubGruppenRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_WriteArtikelSubGruppen, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.DeleteArtikelSubGruppeResponse> DeleteArtikelSubGruppeAsync(global::OfosProto.DeleteArtikelSubGruppeRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return DeleteArtikelSubGruppeAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.DeleteArtikelSubGruppeResponse> DeleteArtikelSubGruppeAsync(global::OfosProto.DeleteArtikelSubGruppeRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_DeleteArtikelSubGruppe, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.ReadArtikelSubGruppenTranslationResponse> ReadArtikelSubGruppenTranslationsAsync(global::OfosProto.ReadArtikelSubGruppenTranslationRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return ReadArtikelSubGruppenTranslationsAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.ReadArtikelSubGruppenTranslationResponse> ReadArtikelSubGruppenTranslationsAsync(global::OfosProto.ReadArtikelSubGruppenTranslationRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_ReadArtikelSubGruppenTranslations, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.WriteArtikelSubGruppeTranslationResponse> WriteArtikelSubGruppeTranslationAsync(global::OfosProto.WriteArtikelSubGruppeTranslationRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return WriteArtikelSubGruppeTranslationAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.WriteArtikelSubGruppeTranslationResponse> WriteArtikelSubGruppeTranslationAsync(global::OfosProto.WriteArtikelSubGruppeTranslationRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_WriteArtikelSubGruppeTranslation, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.DeleteArtikelSubGruppeTranslatioResponse> DeleteArtikelSubGruppeTranslationAsync(global::OfosProto.DeleteArtikelSubGruppeTranslationRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return DeleteArtikelSubGruppeTranslationAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.DeleteArtikelSubGruppeTranslatioResponse> DeleteArtikelSubGruppeTranslationAsync(global::OfosProto.DeleteArtikelSubGruppeTranslationRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_DeleteArtikelSubGruppeTranslation, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.ReadTTFResponse> ReadTTFontsAsync(global::OfosProto.ReadTTFRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return ReadTTFontsAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.ReadTTFResponse> ReadTTFontsAsync(global::OfosProto.ReadTTFRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_ReadTTFonts, null, options, request);
      }
      /// <summary>
      /// Awaiting this yields a ReadFakturaInputResponse; the request and response types are shared
      /// with no other call.
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.ReadFakturaInputResponse> GenerateFakturaLaufAsync(global::OfosProto.ReadFakturaInputRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GenerateFakturaLaufAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.ReadFakturaInputResponse> GenerateFakturaLaufAsync(global::OfosProto.ReadFakturaInputRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_GenerateFakturaLauf, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.ReadKundenResponse> ReadKundenAsync(global::OfosProto.ReadKundenRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return ReadKundenAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.ReadKundenResponse> ReadKundenAsync(global::OfosProto.ReadKundenRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_ReadKunden, null, options, request);
      }
      /// <summary>
      /// The three history calls here send ReadHistoryRequest, WriteHistoryRequest and
      /// DeleteHistoryRequest respectively.
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.ReadHistoryResponse> ReadKundenHistoryAsync(global::OfosProto.ReadHistoryRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return ReadKundenHistoryAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.ReadHistoryResponse> ReadKundenHistoryAsync(global::OfosProto.ReadHistoryRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_ReadKundenHistory, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.WriteHistoryResponse> WriteKundenHistoryAsync(global::OfosProto.WriteHistoryRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return WriteKundenHistoryAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.WriteHistoryResponse> WriteKundenHistoryAsync(global::OfosProto.WriteHistoryRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_WriteKundenHistory, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.DeleteHistoryResponse> DeleteKundenHistoryAsync(global::OfosProto.DeleteHistoryRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return DeleteKundenHistoryAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.DeleteHistoryResponse> DeleteKundenHistoryAsync(global::OfosProto.DeleteHistoryRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_DeleteKundenHistory, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.ReadKundenInfoResponse> ReadKundenInfoAsync(global::OfosProto.ReadKundenInfoRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return ReadKundenInfoAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.ReadKundenInfoResponse> ReadKundenInfoAsync(global::OfosProto.ReadKundenInfoRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_ReadKundenInfo, null, options, request);
      }
      /// <summary>
      /// The last client call. Like every call here it is unary, and gRPC-Web supports unary calls,
      /// so it runs unchanged over the channel from Program.
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.WriteFakturaResponse> WriteFakturaToFinanceAsync(global::OfosProto.WriteFakturaRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return WriteFakturaToFinanceAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::OfosProto.WriteFakturaResponse> WriteFakturaToFinanceAsync(global::OfosProto.WriteFakturaRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_WriteFakturaToFinance, null, options, request);
      }
      /// <summary>Creates a new instance of client from given <c>ClientBaseConfiguration</c>.</summary>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      protected override OfosGrpcServiceClient NewInstance(ClientBaseConfiguration configuration)
      {
        // ClientBase calls this whenever it needs a copy with changed configuration, as WithHost
        // does, so the copy stays an OfosGrpcServiceClient with all of its methods.
        return new OfosGrpcServiceClient(configuration);
      }
    }
  }
}
#endregion
