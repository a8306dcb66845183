#pragma warning disable 0414, 1591
#region Designer generated code

using grpc = global::Grpc.Core;

namespace OfosProto {
  /// <summary>
  ///The service definition.
  /// </summary>
  public static partial class OfosGrpcService
  {
    /// <summary>
    /// Service part of every RPC path: Grpc.Core builds a descriptor's full name as "/" + service
    /// name + "/" + method name, so LoginToServer goes out as
    /// "/ofospackage.OfosGrpcService/LoginToServer". The string must match the package and service
    /// names the remote side registers, letter for letter. Changing it moves every method at once,
    /// and all calls would then fail as unimplemented. It has to be declared before the descriptors
    /// so it is already set when they read it during static initialization.
    /// </summary>
    static readonly string __ServiceName = "ofospackage.OfosGrpcService";

    /// <summary>
    /// Marshaller for LoginRequest, used as the request side of __Method_LoginToServer.
    /// Marshallers.Create pairs a serializer delegate that writes a message into a
    /// SerializationContext with a deserializer delegate that rebuilds one from a
    /// DeserializationContext. The lambda passes that context and LoginRequest.Parser to
    /// __Helper_DeserializeMessage, so only the Parser argument differs from one marshaller to the
    /// next. A client encodes with it before sending, and a server decodes with it on receipt.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.LoginRequest> __Marshaller_ofospackage_LoginRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.LoginRequest.Parser));
    /// <summary>
    /// Response side of __Method_LoginToServer: the client decodes the server's reply bytes with
    /// LoginResponse.Parser. If the parser named here is for a different message than the server
    /// sends, the fields are read under the wrong layout rather than rejected outright.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.LoginResponse> __Marshaller_ofospackage_LoginResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.LoginResponse.Parser));
    /// <summary>
    /// Request marshaller for __Method_ReadArtikel. The parser is tied to the generic argument, so
    /// the lambda must return a ReadArtikelRequest; passing another type's Parser would not
    /// compile.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.ReadArtikelRequest> __Marshaller_ofospackage_ReadArtikelRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.ReadArtikelRequest.Parser));
    /// <summary>
    /// Reply side of __Method_ReadArtikel, decoding with ReadArtikelResponse.Parser.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.ReadArtikelResponse> __Marshaller_ofospackage_ReadArtikelResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.ReadArtikelResponse.Parser));
    /// <summary>
    /// Request marshaller for __Method_ReadTranslations. The message name and the wire method name
    /// follow different word orders; only the method string travels in the call path, and the
    /// message layout must match on both ends.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.TranslationReadRequest> __Marshaller_ofospackage_TranslationReadRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.TranslationReadRequest.Parser));
    /// <summary>
    /// Decodes the reply to __Method_ReadTranslations through TranslationReadResponse.Parser.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.TranslationReadResponse> __Marshaller_ofospackage_TranslationReadResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.TranslationReadResponse.Parser));
    /// <summary>
    /// Request side of __Method_ReadSettings.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.ReadSettingsRequest> __Marshaller_ofospackage_ReadSettingsRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.ReadSettingsRequest.Parser));
    /// <summary>
    /// Response side of __Method_ReadSettings, read through ReadSettingsResponse.Parser.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.ReadSettingsResponse> __Marshaller_ofospackage_ReadSettingsResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.ReadSettingsResponse.Parser));
    /// <summary>
    /// Request marshaller for __Method_WriteSettings.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.WriteSettingsRequest> __Marshaller_ofospackage_WriteSettingsRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.WriteSettingsRequest.Parser));
    /// <summary>
    /// Response marshaller for __Method_WriteSettings. The C# type name as written here is used
    /// consistently by the field name, the Parser reference and the descriptor, so renaming it
    /// means changing all three together.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.WriteettingsResponse> __Marshaller_ofospackage_WriteettingsResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.WriteettingsResponse.Parser));
    /// <summary>
    /// Request marshaller shared by two descriptors, __Method_ReadCachedData and
    /// __Method_ReadEarlyCachedData. Both RPCs therefore take the same request message, and any
    /// change to ReadCachedDataRequest affects both calls at once.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.ReadCachedDataRequest> __Marshaller_ofospackage_ReadCachedDataRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.ReadCachedDataRequest.Parser));
    /// <summary>
    /// Response side of __Method_ReadCachedData only. The early variant replies with its own
    /// message type through the next marshaller.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.ReadCachedDataResponse> __Marshaller_ofospackage_ReadCachedDataResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.ReadCachedDataResponse.Parser));
    /// <summary>
    /// Response side of __Method_ReadEarlyCachedData. It has no matching request marshaller because
    /// that RPC reuses ReadCachedDataRequest.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.ReadEarlyCachedDataResponse> __Marshaller_ofospackage_ReadEarlyCachedDataResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.ReadEarlyCachedDataResponse.Parser));
    /// <summary>
    /// Request marshaller for __Method_ReadKundenCachedData.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.ReadKundenCachedDataRequest> __Marshaller_ofospackage_ReadKundenCachedDataRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.ReadKundenCachedDataRequest.Parser));
    /// <summary>
    /// Decodes the reply of __Method_ReadKundenCachedData with ReadKundenCachedDataResponse.Parser.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.ReadKundenCachedDataResponse> __Marshaller_ofospackage_ReadKundenCachedDataResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.ReadKundenCachedDataResponse.Parser));
    /// <summary>
    /// Request marshaller for __Method_AddBestellung.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.AddBestellungRequest> __Marshaller_ofospackage_AddBestellungRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.AddBestellungRequest.Parser));
    /// <summary>
    /// Response marshaller for __Method_AddBestellung.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.AddBestellungResponse> __Marshaller_ofospackage_AddBestellungResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.AddBestellungResponse.Parser));
    /// <summary>
    /// Request marshaller for __Method_ReadBestellungen. The message name is singular while the
    /// wire method name is plural, and only the wire name appears in the path.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.ReadBestellungRequest> __Marshaller_ofospackage_ReadBestellungRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.ReadBestellungRequest.Parser));
    /// <summary>
    /// Reply side of __Method_ReadBestellungen.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.ReadBestellungResponse> __Marshaller_ofospackage_ReadBestellungResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.ReadBestellungResponse.Parser));
    /// <summary>
    /// Request marshaller for __Method_GetBestellungReport.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.BestellungReportRequest> __Marshaller_ofospackage_BestellungReportRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.BestellungReportRequest.Parser));
    /// <summary>
    /// Response marshaller for __Method_GetBestellungReport, decoding through
    /// BestellungReportResponse.Parser.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.BestellungReportResponse> __Marshaller_ofospackage_BestellungReportResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.BestellungReportResponse.Parser));
    /// <summary>
    /// Request marshaller for __Method_UpdateBestellung.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.UpdateBestellungRequest> __Marshaller_ofospackage_UpdateBestellungRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.UpdateBestellungRequest.Parser));
    /// <summary>
    /// Response marshaller for __Method_UpdateBestellung.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.UpdateBestellungResponse> __Marshaller_ofospackage_UpdateBestellungResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.UpdateBestellungResponse.Parser));
    /// <summary>
    /// Request marshaller for __Method_DeleteBestellung.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.DeleteBestellungRequest> __Marshaller_ofospackage_DeleteBestellungRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.DeleteBestellungRequest.Parser));
    /// <summary>
    /// Response marshaller for __Method_DeleteBestellung.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.DeleteBestellungResponse> __Marshaller_ofospackage_DeleteBestellungResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.DeleteBestellungResponse.Parser));
    /// <summary>
    /// Request marshaller for __Method_ReadArtikelStamm.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.ReadArtikelStammRequest> __Marshaller_ofospackage_ReadArtikelStammRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.ReadArtikelStammRequest.Parser));
    /// <summary>
    /// Response marshaller for __Method_ReadArtikelStamm.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.ReadArtikelStammResponse> __Marshaller_ofospackage_ReadArtikelStammResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.ReadArtikelStammResponse.Parser));
    /// <summary>
    /// Request marshaller for __Method_WriteArtikelStamm.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.WriteArtikelStammRequest> __Marshaller_ofospackage_WriteArtikelStammRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.WriteArtikelStammRequest.Parser));
    /// <summary>
    /// Response marshaller for __Method_WriteArtikelStamm.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.WriteArtikelStammResponse> __Marshaller_ofospackage_WriteArtikelStammResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.WriteArtikelStammResponse.Parser));
    /// <summary>
    /// Request marshaller for __Method_DeleteArtikelStamm.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.DeleteArtikelStammRequest> __Marshaller_ofospackage_DeleteArtikelStammRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.DeleteArtikelStammRequest.Parser));
    /// <summary>
    /// Response marshaller for __Method_DeleteArtikelStamm.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.DeleteArtikelStammResponse> __Marshaller_ofospackage_DeleteArtikelStammResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.DeleteArtikelStammResponse.Parser));
    /// <summary>
    /// Request marshaller for __Method_WriteArtikeTranslation. The type, field and wire name all
    /// use the same stem, so changing one spelling means changing the others with it.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.WriteArtikeTranslationRequest> __Marshaller_ofospackage_WriteArtikeTranslationRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.WriteArtikeTranslationRequest.Parser));
    /// <summary>
    /// Response marshaller for __Method_WriteArtikeTranslation.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.WriteArtikeTranslationResponse> __Marshaller_ofospackage_WriteArtikeTranslationResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.WriteArtikeTranslationResponse.Parser));
    /// <summary>
    /// Request marshaller for __Method_DeleteArtikeTranslation. The message type is spelled with
    /// "Artikel" although the wire name is not, because the two are bound only through the
    /// descriptor.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.DeleteArtikelTranslationRequest> __Marshaller_ofospackage_DeleteArtikelTranslationRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.DeleteArtikelTranslationRequest.Parser));
    /// <summary>
    /// Response marshaller for __Method_DeleteArtikeTranslation, decoding with
    /// DeleteArtikelTranslatioResponse.Parser as the type is named.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.DeleteArtikelTranslatioResponse> __Marshaller_ofospackage_DeleteArtikelTranslatioResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.DeleteArtikelTranslatioResponse.Parser));
    /// <summary>
    /// Request marshaller for __Method_WritePreis.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.WritePreisRequest> __Marshaller_ofospackage_WritePreisRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.WritePreisRequest.Parser));
    /// <summary>
    /// Response marshaller for __Method_WritePreis.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.WritePreisResponse> __Marshaller_ofospackage_WritePreisResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.WritePreisResponse.Parser));
    /// <summary>
    /// Request marshaller for __Method_DeletePreis.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.DeletePreisRequest> __Marshaller_ofospackage_DeletePreisRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.DeletePreisRequest.Parser));
    /// <summary>
    /// Response marshaller for __Method_DeletePreis.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.DeletePreisResponse> __Marshaller_ofospackage_DeletePreisResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.DeletePreisResponse.Parser));
    /// <summary>
    /// Request marshaller for __Method_ReadUser.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.ReadUserRequest> __Marshaller_ofospackage_ReadUserRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.ReadUserRequest.Parser));
    /// <summary>
    /// Response marshaller for __Method_ReadUser.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.ReadUserResponse> __Marshaller_ofospackage_ReadUserResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.ReadUserResponse.Parser));
    /// <summary>
    /// Request marshaller for __Method_WriteUser.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.WriteUserRequest> __Marshaller_ofospackage_WriteUserRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.WriteUserRequest.Parser));
    /// <summary>
    /// Response marshaller for __Method_WriteUser.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.WriteUserResponse> __Marshaller_ofospackage_WriteUserResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.WriteUserResponse.Parser));
    /// <summary>
    /// Request marshaller for __Method_DeleteUser.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.DeleteUserRequest> __Marshaller_ofospackage_DeleteUserRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.DeleteUserRequest.Parser));
    /// <summary>
    /// Response marshaller for __Method_DeleteUser.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.DeleteUserResponse> __Marshaller_ofospackage_DeleteUserResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.DeleteUserResponse.Parser));
    /// <summary>
    /// Request marshaller for __Method_WriteUsersArtikelGrp.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.WriteUsersArtikelGrpRequest> __Marshaller_ofospackage_WriteUsersArtikelGrpRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.WriteUsersArtikelGrpRequest.Parser));
    /// <summary>
    /// Response marshaller for __Method_WriteUsersArtikelGrp.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.WriteUsersArtikelGrpResponse> __Marshaller_ofospackage_WriteUsersArtikelGrpResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.WriteUsersArtikelGrpResponse.Parser));
    /// <summary>
    /// Request marshaller for __Method_ResetBenuterPW. The message type and the wire method string
    /// are spelled differently, and only the string has to match the server.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.ResetBenutzerPWRequest> __Marshaller_ofospackage_ResetBenutzerPWRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.ResetBenutzerPWRequest.Parser));
    /// <summary>
    /// Response marshaller for __Method_ResetBenuterPW, decoding through
    /// ResetBenutzerPWRResponse.Parser.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.ResetBenutzerPWRResponse> __Marshaller_ofospackage_ResetBenutzerPWRResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.ResetBenutzerPWRResponse.Parser));
    /// <summary>
    /// Request marshaller for __Method_ResetPassword. This is a separate RPC from ResetBenuterPW
    /// with its own message pair, so the two cannot be swapped for each other.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.ResetPWRequest> __Marshaller_ofospackage_ResetPWRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.ResetPWRequest.Parser));
    /// <summary>
    /// Response marshaller for __Method_ResetPassword.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.ResetPWResponse> __Marshaller_ofospackage_ResetPWResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.ResetPWResponse.Parser));
    /// <summary>
    /// Request marshaller for __Method_ReadEmailSettings, whose wire name is plural while the
    /// message name is singular.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.ReadEmailSettingRequest> __Marshaller_ofospackage_ReadEmailSettingRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.ReadEmailSettingRequest.Parser));
    /// <summary>
    /// Response marshaller for __Method_ReadEmailSettings.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.ReadEmailSettingResponse> __Marshaller_ofospackage_ReadEmailSettingResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.ReadEmailSettingResponse.Parser));
    /// <summary>
    /// Request marshaller for __Method_WriteEmailSetting.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.WriteEmailSettingRequest> __Marshaller_ofospackage_WriteEmailSettingRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.WriteEmailSettingRequest.Parser));
    /// <summary>
    /// Response marshaller for __Method_WriteEmailSetting.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.WriteEmailSettingResponse> __Marshaller_ofospackage_WriteEmailSettingResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.WriteEmailSettingResponse.Parser));
    /// <summary>
    /// Request marshaller for __Method_ReadFactsheet.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.ReadFactsheetRequest> __Marshaller_ofospackage_ReadFactsheetRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.ReadFactsheetRequest.Parser));
    /// <summary>
    /// Response marshaller for __Method_ReadFactsheet.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.ReadFactsheetResponse> __Marshaller_ofospackage_ReadFactsheetResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.ReadFactsheetResponse.Parser));
    /// <summary>
    /// Request marshaller for __Method_ReadAnmeldungen.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.ReadAnmeldungRequest> __Marshaller_ofospackage_ReadAnmeldungRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.ReadAnmeldungRequest.Parser));
    /// <summary>
    /// Response marshaller for __Method_ReadAnmeldungen.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.ReadAnmeldungResponse> __Marshaller_ofospackage_ReadAnmeldungResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.ReadAnmeldungResponse.Parser));
    /// <summary>
    /// Request marshaller for __Method_WriteAnmeldung.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.WriteAnmeldungRequest> __Marshaller_ofospackage_WriteAnmeldungRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.WriteAnmeldungRequest.Parser));
    /// <summary>
    /// Response marshaller for __Method_WriteAnmeldung.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.WriteAnmeldungResponse> __Marshaller_ofospackage_WriteAnmeldungResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.WriteAnmeldungResponse.Parser));
    /// <summary>
    /// Request marshaller for __Method_TakeOverAnmeldung.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.TakeOverAnmeldungRequest> __Marshaller_ofospackage_TakeOverAnmeldungRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.TakeOverAnmeldungRequest.Parser));
    /// <summary>
    /// Response marshaller for __Method_TakeOverAnmeldung.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.TakeOverAnmeldungResponse> __Marshaller_ofospackage_TakeOverAnmeldungResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.TakeOverAnmeldungResponse.Parser));
    /// <summary>
    /// Request marshaller for __Method_DeleteAnmeldung.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.DeleteAnmeldungRequest> __Marshaller_ofospackage_DeleteAnmeldungRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.DeleteAnmeldungRequest.Parser));
    /// <summary>
    /// Response marshaller for __Method_DeleteAnmeldung.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.DeleteAnmeldungResponse> __Marshaller_ofospackage_DeleteAnmeldungResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.DeleteAnmeldungResponse.Parser));
    /// <summary>
    /// Request marshaller for __Method_ReadRabatte, whose plural wire name sits on a singular
    /// message type.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.ReadRabattRequest> __Marshaller_ofospackage_ReadRabattRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.ReadRabattRequest.Parser));
    /// <summary>
    /// Response marshaller for __Method_ReadRabatte.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.ReadRabattResponse> __Marshaller_ofospackage_ReadRabattResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.ReadRabattResponse.Parser));
    /// <summary>
    /// Request marshaller for __Method_WriteRabatt.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.WriteRabattRequest> __Marshaller_ofospackage_WriteRabattRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.WriteRabattRequest.Parser));
    /// <summary>
    /// Response marshaller for __Method_WriteRabatt.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.WriteRabattResponse> __Marshaller_ofospackage_WriteRabattResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.WriteRabattResponse.Parser));
    /// <summary>
    /// Request marshaller for __Method_WriteArtikelBild.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.WriteArtikelBildRequest> __Marshaller_ofospackage_WriteArtikelBildRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.WriteArtikelBildRequest.Parser));
    /// <summary>
    /// Response marshaller for __Method_WriteArtikelBild.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.WriteArtikelBildResponse> __Marshaller_ofospackage_WriteArtikelBildResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.WriteArtikelBildResponse.Parser));
    /// <summary>
    /// Request marshaller for __Method_WriteArtikelFactsheet.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.WriteArtikelFactsheetRequest> __Marshaller_ofospackage_WriteArtikelFactsheetRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.WriteArtikelFactsheetRequest.Parser));
    /// <summary>
    /// Response marshaller for __Method_WriteArtikelFactsheet.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.WriteArtikelFactsheetResponse> __Marshaller_ofospackage_WriteArtikelFactsheetResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.WriteArtikelFactsheetResponse.Parser));
    /// <summary>
    /// Request marshaller for __Method_ReadArtikelPreise.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.ReadArtikelPreisRequest> __Marshaller_ofospackage_ReadArtikelPreisRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.ReadArtikelPreisRequest.Parser));
    /// <summary>
    /// Response marshaller for __Method_ReadArtikelPreise.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.ReadArtikelPreisResponse> __Marshaller_ofospackage_ReadArtikelPreisResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.ReadArtikelPreisResponse.Parser));
    /// <summary>
    /// Request marshaller shared by __Method_GetRepArtikelListReport and
    /// __Method_GetRepArtikelListAsReport. Both RPCs send the same message type and differ only in
    /// wire name, so a change to RepArtikelListeRequest reaches both.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.RepArtikelListeRequest> __Marshaller_ofospackage_RepArtikelListeRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.RepArtikelListeRequest.Parser));
    /// <summary>
    /// Response marshaller shared by the same two RPCs, so both replies are decoded with
    /// RepArtikelListeResponse.Parser. What the server puts into the shared fields for each RPC is
    /// not fixed by this type.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.RepArtikelListeResponse> __Marshaller_ofospackage_RepArtikelListeResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.RepArtikelListeResponse.Parser));
    /// <summary>
    /// Request marshaller shared by __Method_GetRepPreisListReport and
    /// __Method_GetRepPreisListeAsReport, the price-list counterpart of the RepArtikelListe pair.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.RepPreisListeRequest> __Marshaller_ofospackage_RepPreisListeRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.RepPreisListeRequest.Parser));
    /// <summary>
    /// Response marshaller shared by the same two price-list RPCs.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.RepPreisListeResponse> __Marshaller_ofospackage_RepPreisListeResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.RepPreisListeResponse.Parser));
    /// <summary>
    /// Request marshaller for __Method_ReadArtikelGruppen.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.ReadArtikelGruppenRequest> __Marshaller_ofospackage_ReadArtikelGruppenRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.ReadArtikelGruppenRequest.Parser));
    /// <summary>
    /// Response marshaller for __Method_ReadArtikelGruppen.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.ReadArtikelGruppenResponse> __Marshaller_ofospackage_ReadArtikelGruppenResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.ReadArtikelGruppenResponse.Parser));
    /// <summary>
    /// Request marshaller for __Method_WriteArtikelGruppen.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.WriteArtikelGruppenRequest> __Marshaller_ofospackage_WriteArtikelGruppenRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.WriteArtikelGruppenRequest.Parser));
    /// <summary>
    /// Response marshaller for __Method_WriteArtikelGruppen.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.WriteArtikelGruppenResponse> __Marshaller_ofospackage_WriteArtikelGruppenResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.WriteArtikelGruppenResponse.Parser));
    /// <summary>
    /// Request marshaller for __Method_DeleteArtikelGruppe.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.DeleteArtikelGruppeRequest> __Marshaller_ofospackage_DeleteArtikelGruppeRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.DeleteArtikelGruppeRequest.Parser));
    /// <summary>
    /// Response marshaller for __Method_DeleteArtikelGruppe.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.DeleteArtikelGruppeResponse> __Marshaller_ofospackage_DeleteArtikelGruppeResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.DeleteArtikelGruppeResponse.Parser));
    /// <summary>
    /// Request marshaller for __Method_WriteArtikelGruppenBild.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.WriteArtikelGruppenBildRequest> __Marshaller_ofospackage_WriteArtikelGruppenBildRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.WriteArtikelGruppenBildRequest.Parser));
    /// <summary>
    /// Response marshaller for __Method_WriteArtikelGruppenBild. The type name uses a lower-case
    /// "gruppen", and C# names are case-sensitive, so the spelling must be kept as is.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.WriteArtikelgruppenBildResponse> __Marshaller_ofospackage_WriteArtikelgruppenBildResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.WriteArtikelgruppenBildResponse.Parser));
    /// <summary>
    /// Request marshaller for __Method_ReadArtikelGruppenTranslations.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.ReadArtikelGruppenTranslationRequest> __Marshaller_ofospackage_ReadArtikelGruppenTranslationRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.ReadArtikelGruppenTranslationRequest.Parser));
    /// <summary>
    /// Response marshaller for __Method_ReadArtikelGruppenTranslations, referring to the type
    /// exactly as it is named.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.ReadArtikelGruppenranslationResponse> __Marshaller_ofospackage_ReadArtikelGruppenranslationResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.ReadArtikelGruppenranslationResponse.Parser));
    /// <summary>
    /// Request marshaller for __Method_WriteArtikelGruppeTranslation.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.WriteArtikelGruppeTranslationRequest> __Marshaller_ofospackage_WriteArtikelGruppeTranslationRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.WriteArtikelGruppeTranslationRequest.Parser));
    /// <summary>
    /// Response marshaller for __Method_WriteArtikelGruppeTranslation.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.WriteArtikelGruppeTranslationResponse> __Marshaller_ofospackage_WriteArtikelGruppeTranslationResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.WriteArtikelGruppeTranslationResponse.Parser));
    /// <summary>
    /// Request marshaller for __Method_DeleteArtikelGruppeTranslation.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.DeleteArtikelGruppeTranslationRequest> __Marshaller_ofospackage_DeleteArtikelGruppeTranslationRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.DeleteArtikelGruppeTranslationRequest.Parser));
    /// <summary>
    /// Response marshaller for __Method_DeleteArtikelGruppeTranslation, decoding with
    /// DeleteArtikelGruppeTranslatioResponse.Parser.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.DeleteArtikelGruppeTranslatioResponse> __Marshaller_ofospackage_DeleteArtikelGruppeTranslatioResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.DeleteArtikelGruppeTranslatioResponse.Parser));
    /// <summary>
    /// Request marshaller for __Method_ReadArtikelSubGruppen.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.ReadArtikelSubGruppenRequest> __Marshaller_ofospackage_ReadArtikelSubGruppenRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.ReadArtikelSubGruppenRequest.Parser));
    /// <summary>
    /// Response marshaller for __Method_ReadArtikelSubGruppen.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.ReadArtikelSubGruppenResponse> __Marshaller_ofospackage_ReadArtikelSubGruppenResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.ReadArtikelSubGruppenResponse.Parser));
    /// <summary>
    /// Request marshaller for __Method_WriteArtikelSubGruppenBild.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.WriteArtikelSubGruppenBildRequest> __Marshaller_ofospackage_WriteArtikelSubGruppenBildRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.WriteArtikelSubGruppenBildRequest.Parser));
    /// <summary>
    /// Response marshaller for __Method_WriteArtikelSubGruppenBild. The type is named with a
    /// lower-case "gruppen", unlike its request type.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.WriteArtikelSubgruppenBildResponse> __Marshaller_ofospackage_WriteArtikelSubgruppenBildResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.WriteArtikelSubgruppenBildResponse.Parser));
    /// <summary>
    /// Request marshaller for __Method_WriteArtikelSubGruppen.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.WriteArtikelSubGruppenRequest> __Marshaller_ofospackage_WriteArtikelSubGruppenRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.WriteArtikelSubGruppenRequest.Parser));
    /// <summary>
    /// Response marshaller for __Method_WriteArtikelSubGruppen, using the type name as written.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.WriteArtikeSubGruppenResponse> __Marshaller_ofospackage_WriteArtikeSubGruppenResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.WriteArtikeSubGruppenResponse.Parser));
    /// <summary>
    /// Request marshaller for __Method_DeleteArtikelSubGruppe.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.DeleteArtikelSubGruppeRequest> __Marshaller_ofospackage_DeleteArtikelSubGruppeRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.DeleteArtikelSubGruppeRequest.Parser));
    /// <summary>
    /// Response marshaller for __Method_DeleteArtikelSubGruppe.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.DeleteArtikelSubGruppeResponse> __Marshaller_ofospackage_DeleteArtikelSubGruppeResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.DeleteArtikelSubGruppeResponse.Parser));
    /// <summary>
    /// Request marshaller for __Method_ReadArtikelSubGruppenTranslations.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.ReadArtikelSubGruppenTranslationRequest> __Marshaller_ofospackage_ReadArtikelSubGruppenTranslationRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.ReadArtikelSubGruppenTranslationRequest.Parser));
    /// <summary>
    /// Response marshaller for __Method_ReadArtikelSubGruppenTranslations.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.ReadArtikelSubGruppenTranslationResponse> __Marshaller_ofospackage_ReadArtikelSubGruppenTranslationResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.ReadArtikelSubGruppenTranslationResponse.Parser));
    /// <summary>
    /// Request marshaller for __Method_WriteArtikelSubGruppeTranslation.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.WriteArtikelSubGruppeTranslationRequest> __Marshaller_ofospackage_WriteArtikelSubGruppeTranslationRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.WriteArtikelSubGruppeTranslationRequest.Parser));
    /// <summary>
    /// Response marshaller for __Method_WriteArtikelSubGruppeTranslation.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.WriteArtikelSubGruppeTranslationResponse> __Marshaller_ofospackage_WriteArtikelSubGruppeTranslationResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.WriteArtikelSubGruppeTranslationResponse.Parser));
    /// <summary>
    /// Request marshaller for __Method_DeleteArtikelSubGruppeTranslation.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.DeleteArtikelSubGruppeTranslationRequest> __Marshaller_ofospackage_DeleteArtikelSubGruppeTranslationRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.DeleteArtikelSubGruppeTranslationRequest.Parser));
    /// <summary>
    /// Response marshaller for __Method_DeleteArtikelSubGruppeTranslation.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.DeleteArtikelSubGruppeTranslatioResponse> __Marshaller_ofospackage_DeleteArtikelSubGruppeTranslatioResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.DeleteArtikelSubGruppeTranslatioResponse.Parser));
    /// <summary>
    /// Request marshaller for __Method_ReadTTFonts.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.ReadTTFRequest> __Marshaller_ofospackage_ReadTTFRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.ReadTTFRequest.Parser));
    /// <summary>
    /// Response marshaller for __Method_ReadTTFonts.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.ReadTTFResponse> __Marshaller_ofospackage_ReadTTFResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.ReadTTFResponse.Parser));
    /// <summary>
    /// Request marshaller for __Method_GenerateFakturaLauf. The message type is named for reading
    /// input even though the wire method is named for generating, and only the wire name reaches
    /// the server.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.ReadFakturaInputRequest> __Marshaller_ofospackage_ReadFakturaInputRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.ReadFakturaInputRequest.Parser));
    /// <summary>
    /// Response marshaller for __Method_GenerateFakturaLauf.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.ReadFakturaInputResponse> __Marshaller_ofospackage_ReadFakturaInputResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.ReadFakturaInputResponse.Parser));
    /// <summary>
    /// Request marshaller for __Method_ReadKunden.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.ReadKundenRequest> __Marshaller_ofospackage_ReadKundenRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.ReadKundenRequest.Parser));
    /// <summary>
    /// Response marshaller for __Method_ReadKunden.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.ReadKundenResponse> __Marshaller_ofospackage_ReadKundenResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.ReadKundenResponse.Parser));
    /// <summary>
    /// Request marshaller for __Method_ReadKundenHistory. The History message types carry no
    /// "Kunden" prefix, although the three history RPCs do.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.ReadHistoryRequest> __Marshaller_ofospackage_ReadHistoryRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.ReadHistoryRequest.Parser));
    /// <summary>
    /// Response marshaller for __Method_ReadKundenHistory.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.ReadHistoryResponse> __Marshaller_ofospackage_ReadHistoryResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.ReadHistoryResponse.Parser));
    /// <summary>
    /// Request marshaller for __Method_WriteKundenHistory.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.WriteHistoryRequest> __Marshaller_ofospackage_WriteHistoryRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.WriteHistoryRequest.Parser));
    /// <summary>
    /// Response marshaller for __Method_WriteKundenHistory.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.WriteHistoryResponse> __Marshaller_ofospackage_WriteHistoryResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.WriteHistoryResponse.Parser));
    /// <summary>
    /// Request marshaller for __Method_DeleteKundenHistory.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.DeleteHistoryRequest> __Marshaller_ofospackage_DeleteHistoryRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.DeleteHistoryRequest.Parser));
    /// <summary>
    /// Response marshaller for __Method_DeleteKundenHistory.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.DeleteHistoryResponse> __Marshaller_ofospackage_DeleteHistoryResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.DeleteHistoryResponse.Parser));
    /// <summary>
    /// Request marshaller for __Method_ReadKundenInfo.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.ReadKundenInfoRequest> __Marshaller_ofospackage_ReadKundenInfoRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.ReadKundenInfoRequest.Parser));
    /// <summary>
    /// Response marshaller for __Method_ReadKundenInfo.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.ReadKundenInfoResponse> __Marshaller_ofospackage_ReadKundenInfoResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.ReadKundenInfoResponse.Parser));
    /// <summary>
    /// Request marshaller for __Method_WriteFakturaToFinance. It is the last marshaller, and it
    /// must stay above the descriptor block so it is set before __Method_WriteFakturaToFinance
    /// reads it.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.WriteFakturaRequest> __Marshaller_ofospackage_WriteFakturaRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.WriteFakturaRequest.Parser));
    /// <summary>
    /// Response marshaller for __Method_WriteFakturaToFinance. Counting every descriptor's two
    /// marshaller slots, 128 in all, and taking away the five reused slots gives 123, which equals
    /// the number declared, so each marshaller here is read by at least one descriptor.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::OfosProto.WriteFakturaResponse> __Marshaller_ofospackage_WriteFakturaResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::OfosProto.WriteFakturaResponse.Parser));
    /// <summary>
    /// First descriptor: a unary call, one request in and one response out, at path
    /// "/ofospackage.OfosGrpcService/LoginToServer". The constructor stores the marshallers it
    /// receives. If this field were moved above __Marshaller_ofospackage_LoginRequest, static
    /// initialization in written order would hand it a null marshaller. Client stubs and server
    /// bindings both look calls up by this descriptor, so both ends agree on the path and the
    /// encoding.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::OfosProto.LoginRequest, global::OfosProto.LoginResponse> __Method_LoginToServer = new grpc::Method<global::OfosProto.LoginRequest, global::OfosProto.LoginResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "LoginToServer",
        __Marshaller_ofospackage_LoginRequest,
        __Marshaller_ofospackage_LoginResponse);

    /// <summary>
    /// Unary call at "/ofospackage.OfosGrpcService/ReadArtikel". It pairs ReadArtikelRequest with
    /// ReadArtikelResponse, so a caller's request and reply types are fixed at compile time.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::OfosProto.ReadArtikelRequest, global::OfosProto.ReadArtikelResponse> __Method_ReadArtikel = new grpc::Method<global::OfosProto.ReadArtikelRequest, global::OfosProto.ReadArtikelResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "ReadArtikel",
        __Marshaller_ofospackage_ReadArtikelRequest,
        __Marshaller_ofospackage_ReadArtikelResponse);

    /// <summary>
    /// Unary call at "/ofospackage.OfosGrpcService/ReadTranslations", taking a
    /// TranslationReadRequest. The field name and the wire string agree, but only the string
    /// decides which server handler runs.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::OfosProto.TranslationReadRequest, global::OfosProto.TranslationReadResponse> __Method_ReadTranslations = new grpc::Method<global::OfosProto.TranslationReadRequest, global::OfosProto.TranslationReadResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "ReadTranslations",
        __Marshaller_ofospackage_TranslationReadRequest,
        __Marshaller_ofospackage_TranslationReadResponse);

    /// <summary>
    /// Unary call at "/ofospackage.OfosGrpcService/ReadSettings".
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::OfosProto.ReadSettingsRequest, global::OfosProto.ReadSettingsResponse> __Method_ReadSettings = new grpc::Method<global::OfosProto.ReadSettingsRequest, global::OfosProto.ReadSettingsResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "ReadSettings",
        __Marshaller_ofospackage_ReadSettingsRequest,
        __Marshaller_ofospackage_ReadSettingsResponse);

    /// <summary>
    /// Unary call at "/ofospackage.OfosGrpcService/WriteSettings". Its reply is a
    /// WriteettingsResponse, so code that awaits this call receives that type.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::OfosProto.WriteSettingsRequest, global::OfosProto.WriteettingsResponse> __Method_WriteSettings = new grpc::Method<global::OfosProto.WriteSettingsRequest, global::OfosProto.WriteettingsResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "WriteSettings",
        __Marshaller_ofospackage_WriteSettingsRequest,
        __Marshaller_ofospackage_WriteettingsResponse);

    /// <summary>
    /// Unary call at "/ofospackage.OfosGrpcService/ReadCachedData". Its request type is also used
    /// by ReadEarlyCachedData, while the reply types differ.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::OfosProto.ReadCachedDataRequest, global::OfosProto.ReadCachedDataResponse> __Method_ReadCachedData = new grpc::Method<global::OfosProto.ReadCachedDataRequest, global::OfosProto.ReadCachedDataResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "ReadCachedData",
        __Marshaller_ofospackage_ReadCachedDataRequest,
        __Marshaller_ofospackage_ReadCachedDataResponse);

    /// <summary>
    /// Unary call at "/ofospackage.OfosGrpcService/ReadEarlyCachedData". It reuses
    /// __Marshaller_ofospackage_ReadCachedDataRequest, so the same request message can be sent to
    /// either cached-data RPC, and each returns its own response type.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::OfosProto.ReadCachedDataRequest, global::OfosProto.ReadEarlyCachedDataResponse> __Method_ReadEarlyCachedData = new grpc::Method<global::OfosProto.ReadCachedDataRequest, global::OfosProto.ReadEarlyCachedDataResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "ReadEarlyCachedData",
        __Marshaller_ofospackage_ReadCachedDataRequest,
        __Marshaller_ofospackage_ReadEarlyCachedDataResponse);

    /// <summary>
    /// Unary call at "/ofospackage.OfosGrpcService/ReadKundenCachedData", with its own request
    /// type, unlike the two cached-data calls above.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::OfosProto.ReadKundenCachedDataRequest, global::OfosProto.ReadKundenCachedDataResponse> __Method_ReadKundenCachedData = new grpc::Method<global::OfosProto.ReadKundenCachedDataRequest, global::OfosProto.ReadKundenCachedDataResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "ReadKundenCachedData",
        __Marshaller_ofospackage_ReadKundenCachedDataRequest,
        __Marshaller_ofospackage_ReadKundenCachedDataResponse);

    /// <summary>
    /// Unary call at "/ofospackage.OfosGrpcService/AddBestellung".
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::OfosProto.AddBestellungRequest, global::OfosProto.AddBestellungResponse> __Method_AddBestellung = new grpc::Method<global::OfosProto.AddBestellungRequest, global::OfosProto.AddBestellungResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "AddBestellung",
        __Marshaller_ofospackage_AddBestellungRequest,
        __Marshaller_ofospackage_AddBestellungResponse);

    /// <summary>
    /// Unary call at "/ofospackage.OfosGrpcService/ReadBestellungen". The plural string must be
    /// kept as written, because a server registered under "ReadBestellung" would not match it.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::OfosProto.ReadBestellungRequest, global::OfosProto.ReadBestellungResponse> __Method_ReadBestellungen = new grpc::Method<global::OfosProto.ReadBestellungRequest, global::OfosProto.ReadBestellungResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "ReadBestellungen",
        __Marshaller_ofospackage_ReadBestellungRequest,
        __Marshaller_ofospackage_ReadBestellungResponse);

    /// <summary>
    /// Unary call at "/ofospackage.OfosGrpcService/GetBestellungReport", pairing
    /// BestellungReportRequest with BestellungReportResponse.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::OfosProto.BestellungReportRequest, global::OfosProto.BestellungReportResponse> __Method_GetBestellungReport = new grpc::Method<global::OfosProto.BestellungReportRequest, global::OfosProto.BestellungReportResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "GetBestellungReport",
        __Marshaller_ofospackage_BestellungReportRequest,
        __Marshaller_ofospackage_BestellungReportResponse);

    /// <summary>
    /// Unary call at "/ofospackage.OfosGrpcService/UpdateBestellung".
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::OfosProto.UpdateBestellungRequest, global::OfosProto.UpdateBestellungResponse> __Method_UpdateBestellung = new grpc::Method<global::OfosProto.UpdateBestellungRequest, global::OfosProto.UpdateBestellungResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "UpdateBestellung",
        __Marshaller_ofospackage_UpdateBestellungRequest,
        __Marshaller_ofospackage_UpdateBestellungResponse);

    /// <summary>
    /// Unary call at "/ofospackage.OfosGrpcService/DeleteBestellung".
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::OfosProto.DeleteBestellungRequest, global::OfosProto.DeleteBestellungResponse> __Method_DeleteBestellung = new grpc::Method<global::OfosProto.DeleteBestellungRequest, global::OfosProto.DeleteBestellungResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "DeleteBestellung",
        __Marshaller_ofospackage_DeleteBestellungRequest,
        __Marshaller_ofospackage_DeleteBestellungResponse);

    /// <summary>
    /// Unary call at "/ofospackage.OfosGrpcService/ReadArtikelStamm".
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::OfosProto.ReadArtikelStammRequest, global::OfosProto.ReadArtikelStammResponse> __Method_ReadArtikelStamm = new grpc::Method<global::OfosProto.ReadArtikelStammRequest, global::OfosProto.ReadArtikelStammResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "ReadArtikelStamm",
        __Marshaller_ofospackage_ReadArtikelStammRequest,
        __Marshaller_ofospackage_ReadArtikelStammResponse);

    /// <summary>
    /// Unary call at "/ofospackage.OfosGrpcService/WriteArtikelStamm".
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::OfosProto.WriteArtikelStammRequest, global::OfosProto.WriteArtikelStammResponse> __Method_WriteArtikelStamm = new grpc::Method<global::OfosProto.WriteArtikelStammRequest, global::OfosProto.WriteArtikelStammResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "WriteArtikelStamm",
        __Marshaller_ofospackage_WriteArtikelStammRequest,
        __Marshaller_ofospackage_WriteArtikelStammResponse);

    /// <summary>
    /// Unary call at "/ofospackage.OfosGrpcService/DeleteArtikelStamm".
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::OfosProto.DeleteArtikelStammRequest, global::OfosProto.DeleteArtikelStammResponse> __Method_DeleteArtikelStamm = new grpc::Method<global::OfosProto.DeleteArtikelStammRequest, global::OfosProto.DeleteArtikelStammResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "DeleteArtikelStamm",
        __Marshaller_ofospackage_DeleteArtikelStammRequest,
        __Marshaller_ofospackage_DeleteArtikelStammResponse);

    /// <summary>
    /// Unary call at "/ofospackage.OfosGrpcService/WriteArtikeTranslation". The path uses the
    /// string exactly as written, so any change to its spelling must be made on the server at the
    /// same time.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::OfosProto.WriteArtikeTranslationRequest, global::OfosProto.WriteArtikeTranslationResponse> __Method_WriteArtikeTranslation = new grpc::Method<global::OfosProto.WriteArtikeTranslationRequest, global::OfosProto.WriteArtikeTranslationResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "WriteArtikeTranslation",
        __Marshaller_ofospackage_WriteArtikeTranslationRequest,
        __Marshaller_ofospackage_WriteArtikeTranslationResponse);

    /// <summary>
    /// Unary call at "/ofospackage.OfosGrpcService/DeleteArtikeTranslation". Its request type is
    /// DeleteArtikelTranslationRequest, spelled differently from the wire name, which works because
    /// the descriptor alone links the two.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::OfosProto.DeleteArtikelTranslationRequest, global::OfosProto.DeleteArtikelTranslatioResponse> __Method_DeleteArtikeTranslation = new grpc::Method<global::OfosProto.DeleteArtikelTranslationRequest, global::OfosProto.DeleteArtikelTranslatioResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "DeleteArtikeTranslation",
        __Marshaller_ofospackage_DeleteArtikelTranslationRequest,
        __Marshaller_ofospackage_DeleteArtikelTranslatioResponse);

    /// <summary>
    /// Unary call at "/ofospackage.OfosGrpcService/WritePreis".
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::OfosProto.WritePreisRequest, global::OfosProto.WritePreisResponse> __Method_WritePreis = new grpc::Method<global::OfosProto.WritePreisRequest, global::OfosProto.WritePreisResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "WritePreis",
        __Marshaller_ofospackage_WritePreisRequest,
        __Marshaller_ofospackage_WritePreisResponse);

    /// <summary>
    /// Unary call at "/ofospackage.OfosGrpcService/DeletePreis".
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::OfosProto.DeletePreisRequest, global::OfosProto.DeletePreisResponse> __Method_DeletePreis = new grpc::Method<global::OfosProto.DeletePreisRequest, global::OfosProto.DeletePreisResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "DeletePreis",
        __Marshaller_ofospackage_DeletePreisRequest,
        __Marshaller_ofospackage_DeletePreisResponse);

    /// <summary>
    /// Unary call at "/ofospackage.OfosGrpcService/ReadUser".
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::OfosProto.ReadUserRequest, global::OfosProto.ReadUserResponse> __Method_ReadUser = new grpc::Method<global::OfosProto.ReadUserRequest, global::OfosProto.ReadUserResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "ReadUser",
        __Marshaller_ofospackage_ReadUserRequest,
        __Marshaller_ofospackage_ReadUserResponse);

    /// <summary>
    /// Unary call at "/ofospackage.OfosGrpcService/WriteUser".
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::OfosProto.WriteUserRequest, global::OfosProto.WriteUserResponse> __Method_WriteUser = new grpc::Method<global::OfosProto.WriteUserRequest, global::OfosProto.WriteUserResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "WriteUser",
        __Marshaller_ofospackage_WriteUserRequest,
        __Marshaller_ofospackage_WriteUserResponse);

    /// <summary>
    /// Unary call at "/ofospackage.OfosGrpcService/DeleteUser".
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::OfosProto.DeleteUserRequest, global::OfosProto.DeleteUserResponse> __Method_DeleteUser = new grpc::Method<global::OfosProto.DeleteUserRequest, global::OfosProto.DeleteUserResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "DeleteUser",
        __Marshaller_ofospackage_DeleteUserRequest,
        __Marshaller_ofospackage_DeleteUserResponse);

    /// <summary>
    /// Unary call at "/ofospackage.OfosGrpcService/WriteUsersArtikelGrp".
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::OfosProto.WriteUsersArtikelGrpRequest, global::OfosProto.WriteUsersArtikelGrpResponse> __Method_WriteUsersArtikelGrp = new grpc::Method<global::OfosProto.WriteUsersArtikelGrpRequest, global::OfosProto.WriteUsersArtikelGrpResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "WriteUsersArtikelGrp",
        __Marshaller_ofospackage_WriteUsersArtikelGrpRequest,
        __Marshaller_ofospackage_WriteUsersArtikelGrpResponse);

    /// <summary>
    /// Unary call at "/ofospackage.OfosGrpcService/ResetBenuterPW". The path takes this string, not
    /// the spelling of the request type, so client and server must both use "ResetBenuterPW".
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::OfosProto.ResetBenutzerPWRequest, global::OfosProto.ResetBenutzerPWRResponse> __Method_ResetBenuterPW = new grpc::Method<global::OfosProto.ResetBenutzerPWRequest, global::OfosProto.ResetBenutzerPWRResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "ResetBenuterPW",
        __Marshaller_ofospackage_ResetBenutzerPWRequest,
        __Marshaller_ofospackage_ResetBenutzerPWRResponse);

    /// <summary>
    /// Unary call at "/ofospackage.OfosGrpcService/ResetPassword", a path separate from
    /// ResetBenuterPW and with its own message pair.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::OfosProto.ResetPWRequest, global::OfosProto.ResetPWResponse> __Method_ResetPassword = new grpc::Method<global::OfosProto.ResetPWRequest, global::OfosProto.ResetPWResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "ResetPassword",
        __Marshaller_ofospackage_ResetPWRequest,
        __Marshaller_ofospackage_ResetPWResponse);

    /// <summary>
    /// Unary call at "/ofospackage.OfosGrpcService/ReadEmailSettings", plural on the wire and
    /// singular in its message types.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::OfosProto.ReadEmailSettingRequest, global::OfosProto.ReadEmailSettingResponse> __Method_ReadEmailSettings = new grpc::Method<global::OfosProto.ReadEmailSettingRequest, global::OfosProto.ReadEmailSettingResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "ReadEmailSettings",
        __Marshaller_ofospackage_ReadEmailSettingRequest,
        __Marshaller_ofospackage_ReadEmailSettingResponse);

    /// <summary>
    /// Unary call at "/ofospackage.OfosGrpcService/WriteEmailSetting". Unlike the read call just
    /// above, the name is singular.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::OfosProto.WriteEmailSettingRequest, global::OfosProto.WriteEmailSettingResponse> __Method_WriteEmailSetting = new grpc::Method<global::OfosProto.WriteEmailSettingRequest, global::OfosProto.WriteEmailSettingResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "WriteEmailSetting",
        __Marshaller_ofospackage_WriteEmailSettingRequest,
        __Marshaller_ofospackage_WriteEmailSettingResponse);

    /// <summary>
    /// Unary call at "/ofospackage.OfosGrpcService/ReadFactsheet".
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::OfosProto.ReadFactsheetRequest, global::OfosProto.ReadFactsheetResponse> __Method_ReadFactsheet = new grpc::Method<global::OfosProto.ReadFactsheetRequest, global::OfosProto.ReadFactsheetResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "ReadFactsheet",
        __Marshaller_ofospackage_ReadFactsheetRequest,
        __Marshaller_ofospackage_ReadFactsheetResponse);

    /// <summary>
    /// Unary call at "/ofospackage.OfosGrpcService/ReadAnmeldungen".
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::OfosProto.ReadAnmeldungRequest, global::OfosProto.ReadAnmeldungResponse> __Method_ReadAnmeldungen = new grpc::Method<global::OfosProto.ReadAnmeldungRequest, global::OfosProto.ReadAnmeldungResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "ReadAnmeldungen",
        __Marshaller_ofospackage_ReadAnmeldungRequest,
        __Marshaller_ofospackage_ReadAnmeldungResponse);

    /// <summary>
    /// Unary call at "/ofospackage.OfosGrpcService/WriteAnmeldung".
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::OfosProto.WriteAnmeldungRequest, global::OfosProto.WriteAnmeldungResponse> __Method_WriteAnmeldung = new grpc::Method<global::OfosProto.WriteAnmeldungRequest, global::OfosProto.WriteAnmeldungResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "WriteAnmeldung",
        __Marshaller_ofospackage_WriteAnmeldungRequest,
        __Marshaller_ofospackage_WriteAnmeldungResponse);

    /// <summary>
    /// Unary call at "/ofospackage.OfosGrpcService/TakeOverAnmeldung".
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::OfosProto.TakeOverAnmeldungRequest, global::OfosProto.TakeOverAnmeldungResponse> __Method_TakeOverAnmeldung = new grpc::Method<global::OfosProto.TakeOverAnmeldungRequest, global::OfosProto.TakeOverAnmeldungResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "TakeOverAnmeldung",
        __Marshaller_ofospackage_TakeOverAnmeldungRequest,
        __Marshaller_ofospackage_TakeOverAnmeldungResponse);

    /// <summary>
    /// Unary call at "/ofospackage.OfosGrpcService/DeleteAnmeldung".
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::OfosProto.DeleteAnmeldungRequest, global::OfosProto.DeleteAnmeldungResponse> __Method_DeleteAnmeldung = new grpc::Method<global::OfosProto.DeleteAnmeldungRequest, global::OfosProto.DeleteAnmeldungResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "DeleteAnmeldung",
        __Marshaller_ofospackage_DeleteAnmeldungRequest,
        __Marshaller_ofospackage_DeleteAnmeldungResponse);

    /// <summary>
    /// Unary call at "/ofospackage.OfosGrpcService/ReadRabatte".
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::OfosProto.ReadRabattRequest, global::OfosProto.ReadRabattResponse> __Method_ReadRabatte = new grpc::Method<global::OfosProto.ReadRabattRequest, global::OfosProto.ReadRabattResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "ReadRabatte",
        __Marshaller_ofospackage_ReadRabattRequest,
        __Marshaller_ofospackage_ReadRabattResponse);

    /// <summary>
    /// Unary call at "/ofospackage.OfosGrpcService/WriteRabatt".
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::OfosProto.WriteRabattRequest, global::OfosProto.WriteRabattResponse> __Method_WriteRabatt = new grpc::Method<global::OfosProto.WriteRabattRequest, global::OfosProto.WriteRabattResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "WriteRabatt",
        __Marshaller_ofospackage_WriteRabattRequest,
        __Marshaller_ofospackage_WriteRabattResponse);

    /// <summary>
    /// Unary call at "/ofospackage.OfosGrpcService/WriteArtikelBild". As a unary call, the whole
    /// request message is encoded and sent in one piece, not streamed.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::OfosProto.WriteArtikelBildRequest, global::OfosProto.WriteArtikelBildResponse> __Method_WriteArtikelBild = new grpc::Method<global::OfosProto.WriteArtikelBildRequest, global::OfosProto.WriteArtikelBildResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "WriteArtikelBild",
        __Marshaller_ofospackage_WriteArtikelBildRequest,
        __Marshaller_ofospackage_WriteArtikelBildResponse);

    /// <summary>
    /// Unary call at "/ofospackage.OfosGrpcService/WriteArtikelFactsheet", likewise sent as one
    /// complete message.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::OfosProto.WriteArtikelFactsheetRequest, global::OfosProto.WriteArtikelFactsheetResponse> __Method_WriteArtikelFactsheet = new grpc::Method<global::OfosProto.WriteArtikelFactsheetRequest, global::OfosProto.WriteArtikelFactsheetResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "WriteArtikelFactsheet",
        __Marshaller_ofospackage_WriteArtikelFactsheetRequest,
        __Marshaller_ofospackage_WriteArtikelFactsheetResponse);

    /// <summary>
    /// Unary call at "/ofospackage.OfosGrpcService/ReadArtikelPreise".
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::OfosProto.ReadArtikelPreisRequest, global::OfosProto.ReadArtikelPreisResponse> __Method_ReadArtikelPreise = new grpc::Method<global::OfosProto.ReadArtikelPreisRequest, global::OfosProto.ReadArtikelPreisResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "ReadArtikelPreise",
        __Marshaller_ofospackage_ReadArtikelPreisRequest,
        __Marshaller_ofospackage_ReadArtikelPreisResponse);

    /// <summary>
    /// Unary call at "/ofospackage.OfosGrpcService/GetRepArtikelListReport". It shares both
    /// marshallers with GetRepArtikelListAsReport, so the two are told apart only by their path
    /// strings.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::OfosProto.RepArtikelListeRequest, global::OfosProto.RepArtikelListeResponse> __Method_GetRepArtikelListReport = new grpc::Method<global::OfosProto.RepArtikelListeRequest, global::OfosProto.RepArtikelListeResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "GetRepArtikelListReport",
        __Marshaller_ofospackage_RepArtikelListeRequest,
        __Marshaller_ofospackage_RepArtikelListeResponse);

    /// <summary>
    /// Unary call at "/ofospackage.OfosGrpcService/GetRepPreisListReport". It shares both
    /// marshallers with GetRepPreisListeAsReport.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::OfosProto.RepPreisListeRequest, global::OfosProto.RepPreisListeResponse> __Method_GetRepPreisListReport = new grpc::Method<global::OfosProto.RepPreisListeRequest, global::OfosProto.RepPreisListeResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "GetRepPreisListReport",
        __Marshaller_ofospackage_RepPreisListeRequest,
        __Marshaller_ofospackage_RepPreisListeResponse);

    /// <summary>
    /// Unary call at "/ofospackage.OfosGrpcService/GetRepArtikelListAsReport". It has the same
    /// types as GetRepArtikelListReport, so sending to the wrong one still compiles and is routed
    /// by name to the other handler.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::OfosProto.RepArtikelListeRequest, global::OfosProto.RepArtikelListeResponse> __Method_GetRepArtikelListAsReport = new grpc::Method<global::OfosProto.RepArtikelListeRequest, global::OfosProto.RepArtikelListeResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "GetRepArtikelListAsReport",
        __Marshaller_ofospackage_RepArtikelListeRequest,
        __Marshaller_ofospackage_RepArtikelListeResponse);

    /// <summary>
    /// Unary call at "/ofospackage.OfosGrpcService/GetRepPreisListeAsReport". This string has
    /// "Liste" where its sibling has "List", and each must match its own server registration.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::OfosProto.RepPreisListeRequest, global::OfosProto.RepPreisListeResponse> __Method_GetRepPreisListeAsReport = new grpc::Method<global::OfosProto.RepPreisListeRequest, global::OfosProto.RepPreisListeResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "GetRepPreisListeAsReport",
        __Marshaller_ofospackage_RepPreisListeRequest,
        __Marshaller_ofospackage_RepPreisListeResponse);

    /// <summary>
    /// Unary call at "/ofospackage.OfosGrpcService/ReadArtikelGruppen".
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::OfosProto.ReadArtikelGruppenRequest, global::OfosProto.ReadArtikelGruppenResponse> __Method_ReadArtikelGruppen = new grpc::Method<global::OfosProto.ReadArtikelGruppenRequest, global::OfosProto.ReadArtikelGruppenResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "ReadArtikelGruppen",
        __Marshaller_ofospackage_ReadArtikelGruppenRequest,
        __Marshaller_ofospackage_ReadArtikelGruppenResponse);

    /// <summary>
    /// Unary call at "/ofospackage.OfosGrpcService/WriteArtikelGruppen".
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::OfosProto.WriteArtikelGruppenRequest, global::OfosProto.WriteArtikelGruppenResponse> __Method_WriteArtikelGruppen = new grpc::Method<global::OfosProto.WriteArtikelGruppenRequest, global::OfosProto.WriteArtikelGruppenResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "WriteArtikelGruppen",
        __Marshaller_ofospackage_WriteArtikelGruppenRequest,
        __Marshaller_ofospackage_WriteArtikelGruppenResponse);

    /// <summary>
    /// Unary call at "/ofospackage.OfosGrpcService/DeleteArtikelGruppe".
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::OfosProto.DeleteArtikelGruppeRequest, global::OfosProto.DeleteArtikelGruppeResponse> __Method_DeleteArtikelGruppe = new grpc::Method<global::OfosProto.DeleteArtikelGruppeRequest, global::OfosProto.DeleteArtikelGruppeResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "DeleteArtikelGruppe",
        __Marshaller_ofospackage_DeleteArtikelGruppeRequest,
        __Marshaller_ofospackage_DeleteArtikelGruppeResponse);

    /// <summary>
    /// Unary call at "/ofospackage.OfosGrpcService/WriteArtikelGruppenBild", replying with
    /// WriteArtikelgruppenBildResponse.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::OfosProto.WriteArtikelGruppenBildRequest, global::OfosProto.WriteArtikelgruppenBildResponse> __Method_WriteArtikelGruppenBild = new grpc::Method<global::OfosProto.WriteArtikelGruppenBildRequest, global::OfosProto.WriteArtikelgruppenBildResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "WriteArtikelGruppenBild",
        __Marshaller_ofospackage_WriteArtikelGruppenBildRequest,
        __Marshaller_ofospackage_WriteArtikelgruppenBildResponse);

    /// <summary>
    /// Unary call at "/ofospackage.OfosGrpcService/ReadArtikelGruppenTranslations", replying with
    /// ReadArtikelGruppenranslationResponse.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::OfosProto.ReadArtikelGruppenTranslationRequest, global::OfosProto.ReadArtikelGruppenranslationResponse> __Method_ReadArtikelGruppenTranslations = new grpc::Method<global::OfosProto.ReadArtikelGruppenTranslationRequest, global::OfosProto.ReadArtikelGruppenranslationResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "ReadArtikelGruppenTranslations",
        __Marshaller_ofospackage_ReadArtikelGruppenTranslationRequest,
        __Marshaller_ofospackage_ReadArtikelGruppenranslationResponse);

    /// <summary>
    /// Unary call at "/ofospackage.OfosGrpcService/WriteArtikelGruppeTranslation".
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::OfosProto.WriteArtikelGruppeTranslationRequest, global::OfosProto.WriteArtikelGruppeTranslationResponse> __Method_WriteArtikelGruppeTranslation = new grpc::Method<global::OfosProto.WriteArtikelGruppeTranslationRequest, global::OfosProto.WriteArtikelGruppeTranslationResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "WriteArtikelGruppeTranslation",
        __Marshaller_ofospackage_WriteArtikelGruppeTranslationRequest,
        __Marshaller_ofospackage_WriteArtikelGruppeTranslationResponse);

    /// <summary>
    /// Unary call at "/ofospackage.OfosGrpcService/DeleteArtikelGruppeTranslation".
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::OfosProto.DeleteArtikelGruppeTranslationRequest, global::OfosProto.DeleteArtikelGruppeTranslatioResponse> __Method_DeleteArtikelGruppeTranslation = new grpc::Method<global::OfosProto.DeleteArtikelGruppeTranslationRequest, global::OfosProto.DeleteArtikelGruppeTranslatioResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "DeleteArtikelGruppeTranslation",
        __Marshaller_ofospackage_DeleteArtikelGruppeTranslationRequest,
        __Marshaller_ofospackage_DeleteArtikelGruppeTranslatioResponse);

    /// <summary>
    /// Unary call at "/ofospackage.OfosGrpcService/ReadArtikelSubGruppen".
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::OfosProto.ReadArtikelSubGruppenRequest, global::OfosProto.ReadArtikelSubGruppenResponse> __Method_ReadArtikelSubGruppen = new grpc::Method<global::OfosProto.ReadArtikelSubGruppenRequest, global::OfosProto.ReadArtikelSubGruppenResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "ReadArtikelSubGruppen",
        __Marshaller_ofospackage_ReadArtikelSubGruppenRequest,
        __Marshaller_ofospackage_ReadArtikelSubGruppenResponse);

    /// <summary>
    /// Unary call at "/ofospackage.OfosGrpcService/WriteArtikelSubGruppenBild".
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::OfosProto.WriteArtikelSubGruppenBildRequest, global::OfosProto.WriteArtikelSubgruppenBildResponse> __Method_WriteArtikelSubGruppenBild = new grpc::Method<global::OfosProto.WriteArtikelSubGruppenBildRequest, global::OfosProto.WriteArtikelSubgruppenBildResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "WriteArtikelSubGruppenBild",
        __Marshaller_ofospackage_WriteArtikelSubGruppenBildRequest,
        __Marshaller_ofospackage_WriteArtikelSubgruppenBildResponse);

    /// <summary>
    /// Unary call at "/ofospackage.OfosGrpcService/WriteArtikelSubGruppen", replying with
    /// WriteArtikeSubGruppenResponse.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::OfosProto.WriteArtikelSubGruppenRequest, global::OfosProto.WriteArtikeSubGruppenResponse> __Method_WriteArtikelSubGruppen = new grpc::Method<global::OfosProto.WriteArtikelSubGruppenRequest, global::OfosProto.WriteArtikeSubGruppenResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "WriteArtikelSubGruppen",
        __Marshaller_ofospackage_WriteArtikelSubGruppenRequest,
        __Marshaller_ofospackage_WriteArtikeSubGruppenResponse);

    /// <summary>
    /// Unary call at "/ofospackage.OfosGrpcService/DeleteArtikelSubGruppe".
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::OfosProto.DeleteArtikelSubGruppeRequest, global::OfosProto.DeleteArtikelSubGruppeResponse> __Method_DeleteArtikelSubGruppe = new grpc::Method<global::OfosProto.DeleteArtikelSubGruppeRequest, global::OfosProto.DeleteArtikelSubGruppeResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "DeleteArtikelSubGruppe",
        __Marshaller_ofospackage_DeleteArtikelSubGruppeRequest,
        __Marshaller_ofospackage_DeleteArtikelSubGruppeResponse);

    /// <summary>
    /// Unary call at "/ofospackage.OfosGrpcService/ReadArtikelSubGruppenTranslations".
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::OfosProto.ReadArtikelSubGruppenTranslationRequest, global::OfosProto.ReadArtikelSubGruppenTranslationResponse> __Method_ReadArtikelSubGruppenTranslations = new grpc::Method<global::OfosProto.ReadArtikelSubGruppenTranslationRequest, global::OfosProto.ReadArtikelSubGruppenTranslationResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "ReadArtikelSubGruppenTranslations",
        __Marshaller_ofospackage_ReadArtikelSubGruppenTranslationRequest,
        __Marshaller_ofospackage_ReadArtikelSubGruppenTranslationResponse);

    /// <summary>
    /// Unary call at "/ofospackage.OfosGrpcService/WriteArtikelSubGruppeTranslation".
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::OfosProto.WriteArtikelSubGruppeTranslationRequest, global::OfosProto.WriteArtikelSubGruppeTranslationResponse> __Method_WriteArtikelSubGruppeTranslation = new grpc::Method<global::OfosProto.WriteArtikelSubGruppeTranslationRequest, global::OfosProto.WriteArtikelSubGruppeTranslationResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "WriteArtikelSubGruppeTranslation",
        __Marshaller_ofospackage_WriteArtikelSubGruppeTranslationRequest,
        __Marshaller_ofospackage_WriteArtikelSubGruppeTranslationResponse);

    /// <summary>
    /// Unary call at "/ofospackage.OfosGrpcService/DeleteArtikelSubGruppeTranslation".
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::OfosProto.DeleteArtikelSubGruppeTranslationRequest, global::OfosProto.DeleteArtikelSubGruppeTranslatioResponse> __Method_DeleteArtikelSubGruppeTranslation = new grpc::Method<global::OfosProto.DeleteArtikelSubGruppeTranslationRequest, global::OfosProto.DeleteArtikelSubGruppeTranslatioResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "DeleteArtikelSubGruppeTranslation",
        __Marshaller_ofospackage_DeleteArtikelSubGruppeTranslationRequest,
        __Marshaller_ofospackage_DeleteArtikelSubGruppeTranslatioResponse);

    /// <summary>
    /// Unary call at "/ofospackage.OfosGrpcService/ReadTTFonts", pairing ReadTTFRequest with
    /// ReadTTFResponse.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::OfosProto.ReadTTFRequest, global::OfosProto.ReadTTFResponse> __Method_ReadTTFonts = new grpc::Method<global::OfosProto.ReadTTFRequest, global::OfosProto.ReadTTFResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "ReadTTFonts",
        __Marshaller_ofospackage_ReadTTFRequest,
        __Marshaller_ofospackage_ReadTTFResponse);

    /// <summary>
    /// Unary call at "/ofospackage.OfosGrpcService/GenerateFakturaLauf". It sends a
    /// ReadFakturaInputRequest and gets a ReadFakturaInputResponse, so the message names do not
    /// follow the wire name.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::OfosProto.ReadFakturaInputRequest, global::OfosProto.ReadFakturaInputResponse> __Method_GenerateFakturaLauf = new grpc::Method<global::OfosProto.ReadFakturaInputRequest, global::OfosProto.ReadFakturaInputResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "GenerateFakturaLauf",
        __Marshaller_ofospackage_ReadFakturaInputRequest,
        __Marshaller_ofospackage_ReadFakturaInputResponse);

    /// <summary>
    /// Unary call at "/ofospackage.OfosGrpcService/ReadKunden".
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::OfosProto.ReadKundenRequest, global::OfosProto.ReadKundenResponse> __Method_ReadKunden = new grpc::Method<global::OfosProto.ReadKundenRequest, global::OfosProto.ReadKundenResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "ReadKunden",
        __Marshaller_ofospackage_ReadKundenRequest,
        __Marshaller_ofospackage_ReadKundenResponse);

    /// <summary>
    /// Unary call at "/ofospackage.OfosGrpcService/ReadKundenHistory", using the unprefixed
    /// ReadHistoryRequest and ReadHistoryResponse.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::OfosProto.ReadHistoryRequest, global::OfosProto.ReadHistoryResponse> __Method_ReadKundenHistory = new grpc::Method<global::OfosProto.ReadHistoryRequest, global::OfosProto.ReadHistoryResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "ReadKundenHistory",
        __Marshaller_ofospackage_ReadHistoryRequest,
        __Marshaller_ofospackage_ReadHistoryResponse);

    /// <summary>
    /// Unary call at "/ofospackage.OfosGrpcService/WriteKundenHistory", using WriteHistoryRequest
    /// and WriteHistoryResponse.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::OfosProto.WriteHistoryRequest, global::OfosProto.WriteHistoryResponse> __Method_WriteKundenHistory = new grpc::Method<global::OfosProto.WriteHistoryRequest, global::OfosProto.WriteHistoryResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "WriteKundenHistory",
        __Marshaller_ofospackage_WriteHistoryRequest,
        __Marshaller_ofospackage_WriteHistoryResponse);

    /// <summary>
    /// Unary call at "/ofospackage.OfosGrpcService/DeleteKundenHistory", using DeleteHistoryRequest
    /// and DeleteHistoryResponse.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::OfosProto.DeleteHistoryRequest, global::OfosProto.DeleteHistoryResponse> __Method_DeleteKundenHistory = new grpc::Method<global::OfosProto.DeleteHistoryRequest, global::OfosProto.DeleteHistoryResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "DeleteKundenHistory",
        __Marshaller_ofospackage_DeleteHistoryRequest,
        __Marshaller_ofospackage_DeleteHistoryResponse);

    /// <summary>
    /// Unary call at "/ofospackage.OfosGrpcService/ReadKundenInfo".
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::OfosProto.ReadKundenInfoRequest, global::OfosProto.ReadKundenInfoResponse> __Method_ReadKundenInfo = new grpc::Method<global::OfosProto.ReadKundenInfoRequest, global::OfosProto.ReadKundenInfoResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "ReadKundenInfo",
        __Marshaller_ofospackage_ReadKundenInfoRequest,
        __Marshaller_ofospackage_ReadKundenInfoResponse);

    /// <summary>
    /// Last descriptor, a unary call at "/ofospackage.OfosGrpcService/WriteFakturaToFinance" that
    /// sends a WriteFakturaRequest. Like all the fields here it is private static readonly, so only
    /// code inside OfosGrpcService, in any of its partial parts, can use it, and it cannot be
    /// reassigned after type initialization.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::OfosProto.WriteFakturaRequest, global::OfosProto.WriteFakturaResponse> __Method_WriteFakturaToFinance = new grpc::Method<global::OfosProto.WriteFakturaRequest, global::OfosProto.WriteFakturaResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "WriteFakturaToFinance",
        __Marshaller_ofospackage_WriteFakturaRequest,
        __Marshaller_ofospackage_WriteFakturaResponse);

  }
}
#endregion
