#pragma warning disable 0414, 1591
#region Designer generated code

using grpc = global::Grpc.Core;

namespace OfosProto {
  public static partial class OfosGrpcService
  {
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static void __Helper_SerializeMessage(global::Google.Protobuf.IMessage message, grpc::SerializationContext context)
    {
      #if !GRPC_DISABLE_FAST_SERIALIZATION
      if (message is global::Google.Protobuf.IBufferMessage)
      {
        context.SetPayloadLength(message.CalculateSize());
        global::Google.Protobuf.MessageExtensions.WriteTo(message, context.GetBufferWriter());
        context.Complete();
        return;
      }
      #endif
      context.Complete(global::Google.Protobuf.MessageExtensions.ToByteArray(message));
    }

    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static T __Helper_DeserializeMessage<T>(grpc::DeserializationContext context, global::Google.Protobuf.MessageParser<T> parser) where T : global::Google.Protobuf.IMessage<T>
    {
      #if !GRPC_DISABLE_FAST_SERIALIZATION
      if (__Helper_MessageCache<T>.IsBufferMessage)
      {
        return parser.ParseFrom(context.PayloadAsReadOnlySequence());
      }
      #endif
      return parser.ParseFrom(context.PayloadAsNewBuffer());
    }

    public static global::Google.Protobuf.Reflection.ServiceDescriptor Descriptor
    {
      get { return global::OfosProto.OfosReflection.Descriptor.Services[0]; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    public static grpc::ServerServiceDefinition BindService(OfosGrpcServiceBase serviceImpl)
    {
      return grpc::ServerServiceDefinition.CreateBuilder()
          .AddMethod(__Method_LoginToServer, serviceImpl.LoginToServer)
          .AddMethod(__Method_ReadArtikel, serviceImpl.ReadArtikel)
          .AddMethod(__Method_ReadTranslations, serviceImpl.ReadTranslations)
          .AddMethod(__Method_ReadSettings, serviceImpl.ReadSettings)
          .AddMethod(__Method_WriteSettings, serviceImpl.WriteSettings)
          .AddMethod(__Method_ReadCachedData, serviceImpl.ReadCachedData)
          .AddMethod(__Method_ReadEarlyCachedData, serviceImpl.ReadEarlyCachedData)
          .AddMethod(__Method_ReadKundenCachedData, serviceImpl.ReadKundenCachedData)
          .AddMethod(__Method_AddBestellung, serviceImpl.AddBestellung)
          .AddMethod(__Method_ReadBestellungen, serviceImpl.ReadBestellungen)
          .AddMethod(__Method_GetBestellungReport, serviceImpl.GetBestellungReport)
          .AddMethod(__Method_UpdateBestellung, serviceImpl.UpdateBestellung)
          .AddMethod(__Method_DeleteBestellung, serviceImpl.DeleteBestellung)
          .AddMethod(__Method_ReadArtikelStamm, serviceImpl.ReadArtikelStamm)
          .AddMethod(__Method_WriteArtikelStamm, serviceImpl.WriteArtikelStamm)
          .AddMethod(__Method_DeleteArtikelStamm, serviceImpl.DeleteArtikelStamm)
          .AddMethod(__Method_WriteArtikeTranslation, serviceImpl.WriteArtikeTranslation)
          .AddMethod(__Method_DeleteArtikeTranslation, serviceImpl.DeleteArtikeTranslation)
          .AddMethod(__Method_WritePreis, serviceImpl.WritePreis)
          .AddMethod(__Method_DeletePreis, serviceImpl.DeletePreis)
          .AddMethod(__Method_ReadUser, serviceImpl.ReadUser)
          .AddMethod(__Method_WriteUser, serviceImpl.WriteUser)
          .AddMethod(__Method_DeleteUser, serviceImpl.DeleteUser)
          .AddMethod(__Method_WriteUsersArtikelGrp, serviceImpl.WriteUsersArtikelGrp)
          .AddMethod(__Method_ResetBenuterPW, serviceImpl.ResetBenuterPW)
          .AddMethod(__Method_ResetPassword, serviceImpl.ResetPassword)
          .AddMethod(__Method_ReadEmailSettings, serviceImpl.ReadEmailSettings)
          .AddMethod(__Method_WriteEmailSetting, serviceImpl.WriteEmailSetting)
          .AddMethod(__Method_ReadFactsheet, serviceImpl.ReadFactsheet)
          .AddMethod(__Method_ReadAnmeldungen, serviceImpl.ReadAnmeldungen)
          .AddMethod(__Method_WriteAnmeldung, serviceImpl.WriteAnmeldung)
          .AddMethod(__Method_TakeOverAnmeldung, serviceImpl.TakeOverAnmeldung)
          .AddMethod(__Method_DeleteAnmeldung, serviceImpl.DeleteAnmeldung)
          .AddMethod(__Method_ReadRabatte, serviceImpl.ReadRabatte)
          .AddMethod(__Method_WriteRabatt, serviceImpl.WriteRabatt)
          .AddMethod(__Method_WriteArtikelBild, serviceImpl.WriteArtikelBild)
          .AddMethod(__Method_WriteArtikelFactsheet, serviceImpl.WriteArtikelFactsheet)
          .AddMethod(__Method_ReadArtikelPreise, serviceImpl.ReadArtikelPreise)
          .AddMethod(__Method_GetRepArtikelListReport, serviceImpl.GetRepArtikelListReport)
          .AddMethod(__Method_GetRepPreisListReport, serviceImpl.GetRepPreisListReport)
          .AddMethod(__Method_GetRepArtikelListAsReport, serviceImpl.GetRepArtikelListAsReport)
          .AddMethod(__Method_GetRepPreisListeAsReport, serviceImpl.GetRepPreisListeAsReport)
          .AddMethod(__Method_ReadArtikelGruppen, serviceImpl.ReadArtikelGruppen)
          .AddMethod(__Method_WriteArtikelGruppen, serviceImpl.WriteArtikelGruppen)
          .AddMethod(__Method_DeleteArtikelGruppe, serviceImpl.DeleteArtikelGruppe)
          .AddMethod(__Method_WriteArtikelGruppenBild, serviceImpl.WriteArtikelGruppenBild)
          .AddMethod(__Method_ReadArtikelGruppenTranslations, serviceImpl.ReadArtikelGruppenTranslations)
          .AddMethod(__Method_WriteArtikelGruppeTranslation, serviceImpl.WriteArtikelGruppeTranslation)
          .AddMethod(__Method_DeleteArtikelGruppeTranslation, serviceImpl.DeleteArtikelGruppeTranslation)
          .AddMethod(__Method_ReadArtikelSubGruppen, serviceImpl.ReadArtikelSubGruppen)
          .AddMethod(__Method_WriteArtikelSubGruppenBild, serviceImpl.WriteArtikelSubGruppenBild)
          .AddMethod(__Method_WriteArtikelSubGruppen, serviceImpl.WriteArtikelSubGruppen)
          .AddMethod(__Method_DeleteArtikelSubGruppe, serviceImpl.DeleteArtikelSubGruppe)
          .AddMethod(__Method_ReadArtikelSubGruppenTranslations, serviceImpl.ReadArtikelSubGruppenTranslations)
          .AddMethod(__Method_WriteArtikelSubGruppeTranslation, serviceImpl.WriteArtikelSubGruppeTranslation)
          .AddMethod(__Method_DeleteArtikelSubGruppeTranslation, serviceImpl.DeleteArtikelSubGruppeTranslation)
          .AddMethod(__Method_ReadTTFonts, serviceImpl.ReadTTFonts)
          .AddMethod(__Method_GenerateFakturaLauf, serviceImpl.GenerateFakturaLauf)
          .AddMethod(__Method_ReadKunden, serviceImpl.ReadKunden)
          .AddMethod(__Method_ReadKundenHistory, serviceImpl.ReadKundenHistory)
          .AddMethod(__Method_WriteKundenHistory, serviceImpl.WriteKundenHistory)
          .AddMethod(__Method_DeleteKundenHistory, serviceImpl.DeleteKundenHistory)
          .AddMethod(__Method_ReadKundenInfo, serviceImpl.ReadKundenInfo)
          .AddMethod(__Method_WriteFakturaToFinance, serviceImpl.WriteFakturaToFinance).Build();
    }

  }
}
#endregion
