#pragma warning disable 0414, 1591, 8981
#region Designer generated code

using grpc = global::Grpc.Core;

namespace OfosProto {
  /// <summary>
  /// Service mit fixen Antworten und Anfragen
  /// </summary>
  public static partial class OfosGrpcService
  {
    /// <summary>
    /// BindService serves no calls itself; it only registers them. With a null serviceImpl every
    /// descriptor is still added, but with a null handler, so a binder can learn the full list of
    /// method names and message types without an implementation instance. With a non-null
    /// serviceImpl, every delegate is bound to that single instance. The order of the AddMethod
    /// lines is only registration order, because each line fixes its own descriptor-to-handler
    /// pairing.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    public static void BindService(grpc::ServiceBinderBase serviceBinder, OfosGrpcServiceBase serviceImpl)
    {
      // The null test must run before the delegate is built, because creating a delegate from
      // serviceImpl.LoginToServer on a null reference would throw. The conditional yields a null
      // handler instead, and every later line repeats the same guard. The delegate's type
      // arguments, here LoginRequest and LoginResponse, must equal those of the descriptor.
      // Otherwise the generic AddMethod call cannot agree on its request and response types, and
      // the line does not compile.
      serviceBinder.AddMethod(__Method_LoginToServer, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::OfosProto.LoginRequest, global::OfosProto.LoginResponse>(serviceImpl.LoginToServer));
      serviceBinder.AddMethod(__Method_ReadArtikel, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::OfosProto.ReadArtikelRequest, global::OfosProto.ReadArtikelResponse>(serviceImpl.ReadArtikel));
      serviceBinder.AddMethod(__Method_ReadTranslations, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::OfosProto.TranslationReadRequest, global::OfosProto.TranslationReadResponse>(serviceImpl.ReadTranslations));
      serviceBinder.AddMethod(__Method_ReadSettings, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::OfosProto.ReadSettingsRequest, global::OfosProto.ReadSettingsResponse>(serviceImpl.ReadSettings));
      // Read and write of settings are two separate calls with separate request and response
      // types. The response type name given here must match the one in __Method_WriteSettings
      // exactly, so a change to either name has to be made in both places.
      serviceBinder.AddMethod(__Method_WriteSettings, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::OfosProto.WriteSettingsRequest, global::OfosProto.WriteettingsResponse>(serviceImpl.WriteSettings));
      // ReadCachedData and ReadEarlyCachedData take the same request type, ReadCachedDataRequest,
      // but return different response types. One request message therefore feeds two calls, and
      // only their descriptors tell them apart.
      serviceBinder.AddMethod(__Method_ReadCachedData, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::OfosProto.ReadCachedDataRequest, global::OfosProto.ReadCachedDataResponse>(serviceImpl.ReadCachedData));
      serviceBinder.AddMethod(__Method_ReadEarlyCachedData, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::OfosProto.ReadCachedDataRequest, global::OfosProto.ReadEarlyCachedDataResponse>(serviceImpl.ReadEarlyCachedData));
      // The customer cache call has a request type of its own, unlike the two cache calls above.
      serviceBinder.AddMethod(__Method_ReadKundenCachedData, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::OfosProto.ReadKundenCachedDataRequest, global::OfosProto.ReadKundenCachedDataResponse>(serviceImpl.ReadKundenCachedData));
      // The order calls add, read, report, update and delete each have their own request and
      // response pair, so changing one of these messages affects only its own call.
      serviceBinder.AddMethod(__Method_AddBestellung, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::OfosProto.AddBestellungRequest, global::OfosProto.AddBestellungResponse>(serviceImpl.AddBestellung));
      serviceBinder.AddMethod(__Method_ReadBestellungen, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::OfosProto.ReadBestellungRequest, global::OfosProto.ReadBestellungResponse>(serviceImpl.ReadBestellungen));
      serviceBinder.AddMethod(__Method_GetBestellungReport, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::OfosProto.BestellungReportRequest, global::OfosProto.BestellungReportResponse>(serviceImpl.GetBestellungReport));
      serviceBinder.AddMethod(__Method_UpdateBestellung, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::OfosProto.UpdateBestellungRequest, global::OfosProto.UpdateBestellungResponse>(serviceImpl.UpdateBestellung));
      serviceBinder.AddMethod(__Method_DeleteBestellung, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::OfosProto.DeleteBestellungRequest, global::OfosProto.DeleteBestellungResponse>(serviceImpl.DeleteBestellung));
      // Article master data is read, written and deleted through three calls. Translations and
      // prices follow as separate write and delete calls. The method names are kept exactly as
      // declared on the base class, because the delegates bind to those names.
      serviceBinder.AddMethod(__Method_ReadArtikelStamm, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::OfosProto.ReadArtikelStammRequest, global::OfosProto.ReadArtikelStammResponse>(serviceImpl.ReadArtikelStamm));
      serviceBinder.AddMethod(__Method_WriteArtikelStamm, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::OfosProto.WriteArtikelStammRequest, global::OfosProto.WriteArtikelStammResponse>(serviceImpl.WriteArtikelStamm));
      serviceBinder.AddMethod(__Method_DeleteArtikelStamm, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::OfosProto.DeleteArtikelStammRequest, global::OfosProto.DeleteArtikelStammResponse>(serviceImpl.DeleteArtikelStamm));
      serviceBinder.AddMethod(__Method_WriteArtikeTranslation, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::OfosProto.WriteArtikeTranslationRequest, global::OfosProto.WriteArtikeTranslationResponse>(serviceImpl.WriteArtikeTranslation));
      // The method name DeleteArtikeTranslation and its request type
      // DeleteArtikelTranslationRequest are spelled differently. Searching for the message by the
      // method name will not find it.
      serviceBinder.AddMethod(__Method_DeleteArtikeTranslation, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::OfosProto.DeleteArtikelTranslationRequest, global::OfosProto.DeleteArtikelTranslatioResponse>(serviceImpl.DeleteArtikeTranslation));
      serviceBinder.AddMethod(__Method_WritePreis, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::OfosProto.WritePreisRequest, global::OfosProto.WritePreisResponse>(serviceImpl.WritePreis));
      serviceBinder.AddMethod(__Method_DeletePreis, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::OfosProto.DeletePreisRequest, global::OfosProto.DeletePreisResponse>(serviceImpl.DeletePreis));
      // These are the user management calls: read, write and delete a user, then assign article
      // groups to a user.
      serviceBinder.AddMethod(__Method_ReadUser, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::OfosProto.ReadUserRequest, global::OfosProto.ReadUserResponse>(serviceImpl.ReadUser));
      serviceBinder.AddMethod(__Method_WriteUser, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::OfosProto.WriteUserRequest, global::OfosProto.WriteUserResponse>(serviceImpl.WriteUser));
      serviceBinder.AddMethod(__Method_DeleteUser, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::OfosProto.DeleteUserRequest, global::OfosProto.DeleteUserResponse>(serviceImpl.DeleteUser));
      serviceBinder.AddMethod(__Method_WriteUsersArtikelGrp, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::OfosProto.WriteUsersArtikelGrpRequest, global::OfosProto.WriteUsersArtikelGrpResponse>(serviceImpl.WriteUsersArtikelGrp));
      // ResetBenuterPW and ResetPassword are two distinct calls with distinct message pairs,
      // ResetBenutzerPWRequest and ResetPWRequest. Each gets its own handler.
      serviceBinder.AddMethod(__Method_ResetBenuterPW, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::OfosProto.ResetBenutzerPWRequest, global::OfosProto.ResetBenutzerPWRResponse>(serviceImpl.ResetBenuterPW));
      serviceBinder.AddMethod(__Method_ResetPassword, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::OfosProto.ResetPWRequest, global::OfosProto.ResetPWResponse>(serviceImpl.ResetPassword));
      // The e-mail settings calls, and the factsheet read below them, follow the same
      // single-request, single-response pattern as every other call here.
      serviceBinder.AddMethod(__Method_ReadEmailSettings, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::OfosProto.ReadEmailSettingRequest, global::OfosProto.ReadEmailSettingResponse>(serviceImpl.ReadEmailSettings));
      serviceBinder.AddMethod(__Method_WriteEmailSetting, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::OfosProto.WriteEmailSettingRequest, global::OfosProto.WriteEmailSettingResponse>(serviceImpl.WriteEmailSetting));
      serviceBinder.AddMethod(__Method_ReadFactsheet, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::OfosProto.ReadFactsheetRequest, global::OfosProto.ReadFactsheetResponse>(serviceImpl.ReadFactsheet));
      // The Anmeldung calls cover read, write, take-over and delete. Each has its own request and
      // response types.
      serviceBinder.AddMethod(__Method_ReadAnmeldungen, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::OfosProto.ReadAnmeldungRequest, global::OfosProto.ReadAnmeldungResponse>(serviceImpl.ReadAnmeldungen));
      serviceBinder.AddMethod(__Method_WriteAnmeldung, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::OfosProto.WriteAnmeldungRequest, global::OfosProto.WriteAnmeldungResponse>(serviceImpl.WriteAnmeldung));
      serviceBinder.AddMethod(__Method_TakeOverAnmeldung, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::OfosProto.TakeOverAnmeldungRequest, global::OfosProto.TakeOverAnmeldungResponse>(serviceImpl.TakeOverAnmeldung));
      serviceBinder.AddMethod(__Method_DeleteAnmeldung, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::OfosProto.DeleteAnmeldungRequest, global::OfosProto.DeleteAnmeldungResponse>(serviceImpl.DeleteAnmeldung));
      // Discounts are registered here for read and write only.
      serviceBinder.AddMethod(__Method_ReadRabatte, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::OfosProto.ReadRabattRequest, global::OfosProto.ReadRabattResponse>(serviceImpl.ReadRabatte));
      serviceBinder.AddMethod(__Method_WriteRabatt, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::OfosProto.WriteRabattRequest, global::OfosProto.WriteRabattResponse>(serviceImpl.WriteRabatt));
      // Image and factsheet uploads for an article are separate calls, and so is the read of
      // article prices.
      serviceBinder.AddMethod(__Method_WriteArtikelBild, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::OfosProto.WriteArtikelBildRequest, global::OfosProto.WriteArtikelBildResponse>(serviceImpl.WriteArtikelBild));
      serviceBinder.AddMethod(__Method_WriteArtikelFactsheet, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::OfosProto.WriteArtikelFactsheetRequest, global::OfosProto.WriteArtikelFactsheetResponse>(serviceImpl.WriteArtikelFactsheet));
      serviceBinder.AddMethod(__Method_ReadArtikelPreise, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::OfosProto.ReadArtikelPreisRequest, global::OfosProto.ReadArtikelPreisResponse>(serviceImpl.ReadArtikelPreise));
      // GetRepArtikelListReport and GetRepArtikelListAsReport both use RepArtikelListeRequest and
      // RepArtikelListeResponse. The two price-list report calls likewise share RepPreisListe
      // messages. Because the types match, swapping the descriptor fields between these four lines
      // would still compile. Calls would then silently reach the wrong handler, so each descriptor
      // must stay with its same-named handler.
      serviceBinder.AddMethod(__Method_GetRepArtikelListReport, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::OfosProto.RepArtikelListeRequest, global::OfosProto.RepArtikelListeResponse>(serviceImpl.GetRepArtikelListReport));
      serviceBinder.AddMethod(__Method_GetRepPreisListReport, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::OfosProto.RepPreisListeRequest, global::OfosProto.RepPreisListeResponse>(serviceImpl.GetRepPreisListReport));
      serviceBinder.AddMethod(__Method_GetRepArtikelListAsReport, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::OfosProto.RepArtikelListeRequest, global::OfosProto.RepArtikelListeResponse>(serviceImpl.GetRepArtikelListAsReport));
      serviceBinder.AddMethod(__Method_GetRepPreisListeAsReport, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::OfosProto.RepPreisListeRequest, global::OfosProto.RepPreisListeResponse>(serviceImpl.GetRepPreisListeAsReport));
      // The article group calls come as read, write, delete, image upload, and read, write and
      // delete of translations. Each one is bound to its own descriptor.
      serviceBinder.AddMethod(__Method_ReadArtikelGruppen, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::OfosProto.ReadArtikelGruppenRequest, global::OfosProto.ReadArtikelGruppenResponse>(serviceImpl.ReadArtikelGruppen));
      serviceBinder.AddMethod(__Method_WriteArtikelGruppen, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::OfosProto.WriteArtikelGruppenRequest, global::OfosProto.WriteArtikelGruppenResponse>(serviceImpl.WriteArtikelGruppen));
      serviceBinder.AddMethod(__Method_DeleteArtikelGruppe, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::OfosProto.DeleteArtikelGruppeRequest, global::OfosProto.DeleteArtikelGruppeResponse>(serviceImpl.DeleteArtikelGruppe));
      serviceBinder.AddMethod(__Method_WriteArtikelGruppenBild, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::OfosProto.WriteArtikelGruppenBildRequest, global::OfosProto.WriteArtikelgruppenBildResponse>(serviceImpl.WriteArtikelGruppenBild));
      serviceBinder.AddMethod(__Method_ReadArtikelGruppenTranslations, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::OfosProto.ReadArtikelGruppenTranslationRequest, global::OfosProto.ReadArtikelGruppenranslationResponse>(serviceImpl.ReadArtikelGruppenTranslations));
      serviceBinder.AddMethod(__Method_WriteArtikelGruppeTranslation, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::OfosProto.WriteArtikelGruppeTranslationRequest, global::OfosProto.WriteArtikelGruppeTranslationResponse>(serviceImpl.WriteArtikelGruppeTranslation));
      serviceBinder.AddMethod(__Method_DeleteArtikelGruppeTranslation, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::OfosProto.DeleteArtikelGruppeTranslationRequest, global::OfosProto.DeleteArtikelGruppeTranslatioResponse>(serviceImpl.DeleteArtikelGruppeTranslation));
      // The article subgroup calls mirror the group calls above: read, image upload, write,
      // delete, and read, write and delete of translations.
      serviceBinder.AddMethod(__Method_ReadArtikelSubGruppen, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::OfosProto.ReadArtikelSubGruppenRequest, global::OfosProto.ReadArtikelSubGruppenResponse>(serviceImpl.ReadArtikelSubGruppen));
      serviceBinder.AddMethod(__Method_WriteArtikelSubGruppenBild, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::OfosProto.WriteArtikelSubGruppenBildRequest, global::OfosProto.WriteArtikelSubgruppenBildResponse>(serviceImpl.WriteArtikelSubGruppenBild));
      serviceBinder.AddMethod(__Method_WriteArtikelSubGruppen, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::OfosProto.WriteArtikelSubGruppenRequest, global::OfosProto.WriteArtikeSubGruppenResponse>(serviceImpl.WriteArtikelSubGruppen));
      serviceBinder.AddMethod(__Method_DeleteArtikelSubGruppe, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::OfosProto.DeleteArtikelSubGruppeRequest, global::OfosProto.DeleteArtikelSubGruppeResponse>(serviceImpl.DeleteArtikelSubGruppe));
      serviceBinder.AddMethod(__Method_ReadArtikelSubGruppenTranslations, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::OfosProto.ReadArtikelSubGruppenTranslationRequest, global::OfosProto.ReadArtikelSubGruppenTranslationResponse>(serviceImpl.ReadArtikelSubGruppenTranslations));
      serviceBinder.AddMethod(__Method_WriteArtikelSubGruppeTranslation, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::OfosProto.WriteArtikelSubGruppeTranslationRequest, global::OfosProto.WriteArtikelSubGruppeTranslationResponse>(serviceImpl.WriteArtikelSubGruppeTranslation));
      serviceBinder.AddMethod(__Method_DeleteArtikelSubGruppeTranslation, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::OfosProto.DeleteArtikelSubGruppeTranslationRequest, global::OfosProto.DeleteArtikelSubGruppeTranslatioResponse>(serviceImpl.DeleteArtikelSubGruppeTranslation));
      // ReadTTFonts is a single read call with its own ReadTTFRequest and ReadTTFResponse pair.
      serviceBinder.AddMethod(__Method_ReadTTFonts, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::OfosProto.ReadTTFRequest, global::OfosProto.ReadTTFResponse>(serviceImpl.ReadTTFonts));
      // GenerateFakturaLauf uses ReadFakturaInputRequest and ReadFakturaInputResponse, whose names
      // do not follow the method name. A search for the call's messages by method name will miss
      // them.
      serviceBinder.AddMethod(__Method_GenerateFakturaLauf, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::OfosProto.ReadFakturaInputRequest, global::OfosProto.ReadFakturaInputResponse>(serviceImpl.GenerateFakturaLauf));
      // The customer calls cover reading customers, read, write and delete of customer history,
      // and reading customer info. The history calls use the generic ReadHistory, WriteHistory and
      // DeleteHistory message names rather than Kunden-prefixed ones.
      serviceBinder.AddMethod(__Method_ReadKunden, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::OfosProto.ReadKundenRequest, global::OfosProto.ReadKundenResponse>(serviceImpl.ReadKunden));
      serviceBinder.AddMethod(__Method_ReadKundenHistory, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::OfosProto.ReadHistoryRequest, global::OfosProto.ReadHistoryResponse>(serviceImpl.ReadKundenHistory));
      serviceBinder.AddMethod(__Method_WriteKundenHistory, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::OfosProto.WriteHistoryRequest, global::OfosProto.WriteHistoryResponse>(serviceImpl.WriteKundenHistory));
      serviceBinder.AddMethod(__Method_DeleteKundenHistory, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::OfosProto.DeleteHistoryRequest, global::OfosProto.DeleteHistoryResponse>(serviceImpl.DeleteKundenHistory));
      serviceBinder.AddMethod(__Method_ReadKundenInfo, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::OfosProto.ReadKundenInfoRequest, global::OfosProto.ReadKundenInfoResponse>(serviceImpl.ReadKundenInfo));
      // WriteFakturaToFinance is the last registration. A new call needs a static descriptor
      // field, a matching method on OfosGrpcServiceBase and a line in this method. Without the
      // line, the binder never learns of the call, and clients get an unimplemented status.
      serviceBinder.AddMethod(__Method_WriteFakturaToFinance, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::OfosProto.WriteFakturaRequest, global::OfosProto.WriteFakturaResponse>(serviceImpl.WriteFakturaToFinance));
    }

  }
}
#endregion
