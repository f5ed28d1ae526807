namespace Com.Garteria.Ecsdk {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.garteria.ecsdk']/interface[@name='ECChatManager.OnRealTimeMessageListener']"
	[global::Android.Runtime.Register ("com/garteria/ecsdk/ECChatManager$OnRealTimeMessageListener", "", "Com.Garteria.Ecsdk.IECChatManagerOnRealTimeMessageListenerInvoker")]
	public interface IECChatManagerOnRealTimeMessageListener : global::Com.Garteria.Ecsdk.IECChatManagerOnRecordTimeoutListener {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.garteria.ecsdk']/interface[@name='ECChatManager.OnRealTimeMessageListener']/method[@name='onSendRealTimeMessageComplete']"
		[global::Android.Runtime.Register ("onSendRealTimeMessageComplete", "(Lcom/garteria/ecsdk/ECError;Lcom/garteria/ecsdk/ECMessage;)V", "GetOnSendRealTimeMessageComplete_Lcom_garteria_ecsdk_ECError_Lcom_garteria_ecsdk_ECMessage_Handler:Com.Garteria.Ecsdk.IECChatManagerOnRealTimeMessageListenerInvoker, Garteria.Android")]
		void OnSendRealTimeMessageComplete (global::Com.Garteria.Ecsdk.ECError p0, global::Com.Garteria.Ecsdk.ECMessage p1);

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.garteria.ecsdk']/interface[@name='ECChatManager.OnRecordTimeoutListener']"
	[global::Android.Runtime.Register ("com/garteria/ecsdk/ECChatManager$OnRecordTimeoutListener", "", "Com.Garteria.Ecsdk.IECChatManagerOnRecordTimeoutListenerInvoker")]
	public interface IECChatManagerOnRecordTimeoutListener : global::Com.Garteria.Ecsdk.ECManager.IOnBaseListener {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.garteria.ecsdk']/interface[@name='ECChatManager.OnRecordTimeoutListener']/method[@name='onRecordingAmplitude']"
		[global::Android.Runtime.Register ("onRecordingAmplitude", "(D)V", "GetOnRecordingAmplitude_DHandler:Com.Garteria.Ecsdk.IECChatManagerOnRecordTimeoutListenerInvoker, Garteria.Android")]
		void OnRecordingAmplitude (double p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.garteria.ecsdk']/interface[@name='ECChatManager.OnRecordTimeoutListener']/method[@name='onRecordingTimeOut']"
		[global::Android.Runtime.Register ("onRecordingTimeOut", "(J)V", "GetOnRecordingTimeOut_JHandler:Com.Garteria.Ecsdk.IECChatManagerOnRecordTimeoutListenerInvoker, Garteria.Android")]
		void OnRecordingTimeOut (long p0);

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.garteria.ecsdk']/interface[@name='ECChatManager.OnSendMessageListener']"
	[global::Android.Runtime.Register ("com/garteria/ecsdk/ECChatManager$OnSendMessageListener", "", "Com.Garteria.Ecsdk.IECChatManagerOnSendMessageListenerInvoker")]
	public interface IECChatManagerOnSendMessageListener : global::Com.Garteria.Ecsdk.IECChatManagerOnProgressNotifyListener {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.garteria.ecsdk']/interface[@name='ECChatManager.OnSendMessageListener']/method[@name='onSendMessageComplete']"
		[global::Android.Runtime.Register ("onSendMessageComplete", "(Lcom/garteria/ecsdk/ECError;Lcom/garteria/ecsdk/ECMessage;)V", "GetOnSendMessageComplete_Lcom_garteria_ecsdk_ECError_Lcom_garteria_ecsdk_ECMessage_Handler:Com.Garteria.Ecsdk.IECChatManagerOnSendMessageListenerInvoker, Garteria.Android")]
		void OnSendMessageComplete (global::Com.Garteria.Ecsdk.ECError p0, global::Com.Garteria.Ecsdk.ECMessage p1);

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.garteria.ecsdk']/interface[@name='ECChatManager.OnSetPersonInfoListener']"
	[global::Android.Runtime.Register ("com/garteria/ecsdk/ECChatManager$OnSetPersonInfoListener", "", "Com.Garteria.Ecsdk.IECChatManagerOnSetPersonInfoListenerInvoker")]
	public interface IECChatManagerOnSetPersonInfoListener : global::Android.Runtime.IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.garteria.ecsdk']/interface[@name='ECChatManager.OnSetPersonInfoListener']/method[@name='onSetPersonInfoComplete']"
		[global::Android.Runtime.Register ("onSetPersonInfoComplete", "(Lcom/garteria/ecsdk/ECError;I)V", "GetOnSetPersonInfoComplete_Lcom_garteria_ecsdk_ECError_IHandler:Com.Garteria.Ecsdk.IECChatManagerOnSetPersonInfoListenerInvoker, Garteria.Android")]
		void OnSetPersonInfoComplete (global::Com.Garteria.Ecsdk.ECError p0, int p1);

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.garteria.ecsdk']/interface[@name='ECChatManager.OnStopVoiceRecordingListener']"
	[global::Android.Runtime.Register ("com/garteria/ecsdk/ECChatManager$OnStopVoiceRecordingListener", "", "Com.Garteria.Ecsdk.IECChatManagerOnStopVoiceRecordingListenerInvoker")]
	public interface IECChatManagerOnStopVoiceRecordingListener : global::Android.Runtime.IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.garteria.ecsdk']/interface[@name='ECChatManager.OnStopVoiceRecordingListener']/method[@name='onRecordingComplete']"
		[global::Android.Runtime.Register ("onRecordingComplete", "()V", "GetOnRecordingCompleteHandler:Com.Garteria.Ecsdk.IECChatManagerOnStopVoiceRecordingListenerInvoker, Garteria.Android")]
		void OnRecordingComplete ();

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.garteria.ecsdk']/interface[@name='ECDeskManager']"
	[global::Android.Runtime.Register ("com/garteria/ecsdk/ECDeskManager", "", "Com.Garteria.Ecsdk.IECDeskManagerInvoker")]
	public interface IECDeskManager : global::Android.Runtime.IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.garteria.ecsdk']/interface[@name='ECDeskManager']/method[@name='finishConsultation']"
		[global::Android.Runtime.Register ("finishConsultation", "(Ljava/lang/String;Lcom/garteria/ecsdk/ECDeskManager$OnFinishConsultationListener;)V", "GetFinishConsultation_Ljava_lang_String_Lcom_garteria_ecsdk_ECDeskManager_OnFinishConsultationListener_Handler:Com.Garteria.Ecsdk.IECDeskManagerInvoker, Garteria.Android")]
		void FinishConsultation (string p0, global::Com.Garteria.Ecsdk.IECDeskManagerOnFinishConsultationListener p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.garteria.ecsdk']/interface[@name='ECDeskManager']/method[@name='sendtoDeskMessage']"
		[global::Android.Runtime.Register ("sendtoDeskMessage", "(Lcom/garteria/ecsdk/ECMessage;Lcom/garteria/ecsdk/ECDeskManager$OnSendDeskMessageListener;)V", "GetSendtoDeskMessage_Lcom_garteria_ecsdk_ECMessage_Lcom_garteria_ecsdk_ECDeskManager_OnSendDeskMessageListener_Handler:Com.Garteria.Ecsdk.IECDeskManagerInvoker, Garteria.Android")]
		void SendtoDeskMessage (global::Com.Garteria.Ecsdk.ECMessage p0, global::Com.Garteria.Ecsdk.IECDeskManagerOnSendDeskMessageListener p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.garteria.ecsdk']/interface[@name='ECDeskManager']/method[@name='startConsultation']"
		[global::Android.Runtime.Register ("startConsultation", "(Ljava/lang/String;Lcom/garteria/ecsdk/ECDeskManager$OnStartConsultationListener;)V", "GetStartConsultation_Ljava_lang_String_Lcom_garteria_ecsdk_ECDeskManager_OnStartConsultationListener_Handler:Com.Garteria.Ecsdk.IECDeskManagerInvoker, Garteria.Android")]
		void StartConsultation (string p0, global::Com.Garteria.Ecsdk.IECDeskManagerOnStartConsultationListener p1);

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.garteria.ecsdk']/interface[@name='ECDeskManager.OnFinishConsultationListener']"
	[global::Android.Runtime.Register ("com/garteria/ecsdk/ECDeskManager$OnFinishConsultationListener", "", "Com.Garteria.Ecsdk.IECDeskManagerOnFinishConsultationListenerInvoker")]
	public interface IECDeskManagerOnFinishConsultationListener : global::Com.Garteria.Ecsdk.ECManager.IOnBaseListener {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.garteria.ecsdk']/interface[@name='ECDeskManager.OnFinishConsultationListener']/method[@name='onFinishConsultation']"
		[global::Android.Runtime.Register ("onFinishConsultation", "(Lcom/garteria/ecsdk/ECError;Ljava/lang/String;)V", "GetOnFinishConsultation_Lcom_garteria_ecsdk_ECError_Ljava_lang_String_Handler:Com.Garteria.Ecsdk.IECDeskManagerOnFinishConsultationListenerInvoker, Garteria.Android")]
		void OnFinishConsultation (global::Com.Garteria.Ecsdk.ECError p0, string p1);

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.garteria.ecsdk']/interface[@name='ECDeskManager.OnStartConsultationListener']"
	[global::Android.Runtime.Register ("com/garteria/ecsdk/ECDeskManager$OnStartConsultationListener", "", "Com.Garteria.Ecsdk.IECDeskManagerOnStartConsultationListenerInvoker")]
	public interface IECDeskManagerOnStartConsultationListener : global::Com.Garteria.Ecsdk.ECManager.IOnBaseListener {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.garteria.ecsdk']/interface[@name='ECDeskManager.OnStartConsultationListener']/method[@name='onStartConsultation']"
		[global::Android.Runtime.Register ("onStartConsultation", "(Lcom/garteria/ecsdk/ECError;Ljava/lang/String;)V", "GetOnStartConsultation_Lcom_garteria_ecsdk_ECError_Ljava_lang_String_Handler:Com.Garteria.Ecsdk.IECDeskManagerOnStartConsultationListenerInvoker, Garteria.Android")]
		void OnStartConsultation (global::Com.Garteria.Ecsdk.ECError p0, string p1);

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.garteria.ecsdk']/interface[@name='ECGroupManager']"
	[global::Android.Runtime.Register ("com/garteria/ecsdk/ECGroupManager", "", "Com.Garteria.Ecsdk.IECGroupManagerInvoker")]
	public interface IECGroupManager : global::Android.Runtime.IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.garteria.ecsdk']/interface[@name='ECGroupManager']/method[@name='ackInviteJoinGroupRequest']"
		[global::Android.Runtime.Register ("ackInviteJoinGroupRequest", "(Ljava/lang/String;Lcom/garteria/ecsdk/im/ECAckType;Ljava/lang/String;Lcom/garteria/ecsdk/ECGroupManager$OnAckInviteJoinGroupRequestListener;)V", "GetAckInviteJoinGroupRequest_Ljava_lang_String_Lcom_garteria_ecsdk_im_ECAckType_Ljava_lang_String_Lcom_garteria_ecsdk_ECGroupManager_OnAckInviteJoinGroupRequestListener_Handler:Com.Garteria.Ecsdk.IECGroupManagerInvoker, Garteria.Android")]
		void AckInviteJoinGroupRequest (string p0, global::Com.Garteria.Ecsdk.IM.ECAckType p1, string p2, global::Com.Garteria.Ecsdk.IECGroupManagerOnAckInviteJoinGroupRequestListener p3);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.garteria.ecsdk']/interface[@name='ECGroupManager']/method[@name='ackJoinGroupRequest']"
		[global::Android.Runtime.Register ("ackJoinGroupRequest", "(Ljava/lang/String;Ljava/lang/String;Lcom/garteria/ecsdk/im/ECAckType;Lcom/garteria/ecsdk/ECGroupManager$OnAckJoinGroupRequestListener;)V", "GetAckJoinGroupRequest_Ljava_lang_String_Ljava_lang_String_Lcom_garteria_ecsdk_im_ECAckType_Lcom_garteria_ecsdk_ECGroupManager_OnAckJoinGroupRequestListener_Handler:Com.Garteria.Ecsdk.IECGroupManagerInvoker, Garteria.Android")]
		void AckJoinGroupRequest (string p0, string p1, global::Com.Garteria.Ecsdk.IM.ECAckType p2, global::Com.Garteria.Ecsdk.IECGroupManagerOnAckJoinGroupRequestListener p3);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.garteria.ecsdk']/interface[@name='ECGroupManager']/method[@name='createGroup']"
		[global::Android.Runtime.Register ("createGroup", "(Lcom/garteria/ecsdk/im/ECGroup;Lcom/garteria/ecsdk/ECGroupManager$OnCreateGroupListener;)V", "GetCreateGroup_Lcom_garteria_ecsdk_im_ECGroup_Lcom_garteria_ecsdk_ECGroupManager_OnCreateGroupListener_Handler:Com.Garteria.Ecsdk.IECGroupManagerInvoker, Garteria.Android")]
		void CreateGroup (global::Com.Garteria.Ecsdk.IM.ECGroup p0, global::Com.Garteria.Ecsdk.IECGroupManagerOnCreateGroupListener p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.garteria.ecsdk']/interface[@name='ECGroupManager']/method[@name='deleteGroup']"
		[global::Android.Runtime.Register ("deleteGroup", "(Ljava/lang/String;Lcom/garteria/ecsdk/ECGroupManager$OnDeleteGroupListener;)V", "GetDeleteGroup_Ljava_lang_String_Lcom_garteria_ecsdk_ECGroupManager_OnDeleteGroupListener_Handler:Com.Garteria.Ecsdk.IECGroupManagerInvoker, Garteria.Android")]
		void DeleteGroup (string p0, global::Com.Garteria.Ecsdk.IECGroupManagerOnDeleteGroupListener p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.garteria.ecsdk']/interface[@name='ECGroupManager']/method[@name='deleteGroupMember']"
		[global::Android.Runtime.Register ("deleteGroupMember", "(Ljava/lang/String;Ljava/lang/String;Lcom/garteria/ecsdk/ECGroupManager$OnDeleteGroupMembersListener;)V", "GetDeleteGroupMember_Ljava_lang_String_Ljava_lang_String_Lcom_garteria_ecsdk_ECGroupManager_OnDeleteGroupMembersListener_Handler:Com.Garteria.Ecsdk.IECGroupManagerInvoker, Garteria.Android")]
		void DeleteGroupMember (string p0, string p1, global::Com.Garteria.Ecsdk.IECGroupManagerOnDeleteGroupMembersListener p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.garteria.ecsdk']/interface[@name='ECGroupManager']/method[@name='forbidMemberSpeakStatus']"
		[global::Android.Runtime.Register ("forbidMemberSpeakStatus", "(Ljava/lang/String;Ljava/lang/String;Lcom/garteria/ecsdk/im/ESpeakStatus;Lcom/garteria/ecsdk/ECGroupManager$OnForbidMemberSpeakStatusListener;)V", "GetForbidMemberSpeakStatus_Ljava_lang_String_Ljava_lang_String_Lcom_garteria_ecsdk_im_ESpeakStatus_Lcom_garteria_ecsdk_ECGroupManager_OnForbidMemberSpeakStatusListener_Handler:Com.Garteria.Ecsdk.IECGroupManagerInvoker, Garteria.Android")]
		void ForbidMemberSpeakStatus (string p0, string p1, global::Com.Garteria.Ecsdk.IM.ESpeakStatus p2, global::Com.Garteria.Ecsdk.IECGroupManagerOnForbidMemberSpeakStatusListener p3);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.garteria.ecsdk']/interface[@name='ECGroupManager']/method[@name='getGroupDetail']"
		[global::Android.Runtime.Register ("getGroupDetail", "(Ljava/lang/String;Lcom/garteria/ecsdk/ECGroupManager$OnGetGroupDetailListener;)V", "GetGetGroupDetail_Ljava_lang_String_Lcom_garteria_ecsdk_ECGroupManager_OnGetGroupDetailListener_Handler:Com.Garteria.Ecsdk.IECGroupManagerInvoker, Garteria.Android")]
		void GetGroupDetail (string p0, global::Com.Garteria.Ecsdk.IECGroupManagerOnGetGroupDetailListener p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.garteria.ecsdk']/interface[@name='ECGroupManager']/method[@name='inviteJoinGroup']"
		[global::Android.Runtime.Register ("inviteJoinGroup", "(Ljava/lang/String;Ljava/lang/String;[Ljava/lang/String;ILcom/garteria/ecsdk/ECGroupManager$OnInviteJoinGroupListener;)V", "GetInviteJoinGroup_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_String_ILcom_garteria_ecsdk_ECGroupManager_OnInviteJoinGroupListener_Handler:Com.Garteria.Ecsdk.IECGroupManagerInvoker, Garteria.Android")]
		void InviteJoinGroup (string p0, string p1, string[] p2, int p3, global::Com.Garteria.Ecsdk.IECGroupManagerOnInviteJoinGroupListener p4);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.garteria.ecsdk']/interface[@name='ECGroupManager']/method[@name='joinGroup']"
		[global::Android.Runtime.Register ("joinGroup", "(Ljava/lang/String;Ljava/lang/String;Lcom/garteria/ecsdk/ECGroupManager$OnJoinGroupListener;)V", "GetJoinGroup_Ljava_lang_String_Ljava_lang_String_Lcom_garteria_ecsdk_ECGroupManager_OnJoinGroupListener_Handler:Com.Garteria.Ecsdk.IECGroupManagerInvoker, Garteria.Android")]
		void JoinGroup (string p0, string p1, global::Com.Garteria.Ecsdk.IECGroupManagerOnJoinGroupListener p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.garteria.ecsdk']/interface[@name='ECGroupManager']/method[@name='modifyGroup']"
		[global::Android.Runtime.Register ("modifyGroup", "(Lcom/garteria/ecsdk/im/ECGroup;Lcom/garteria/ecsdk/ECGroupManager$OnModifyGroupListener;)V", "GetModifyGroup_Lcom_garteria_ecsdk_im_ECGroup_Lcom_garteria_ecsdk_ECGroupManager_OnModifyGroupListener_Handler:Com.Garteria.Ecsdk.IECGroupManagerInvoker, Garteria.Android")]
		void ModifyGroup (global::Com.Garteria.Ecsdk.IM.ECGroup p0, global::Com.Garteria.Ecsdk.IECGroupManagerOnModifyGroupListener p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.garteria.ecsdk']/interface[@name='ECGroupManager']/method[@name='modifyMemberCard']"
		[global::Android.Runtime.Register ("modifyMemberCard", "(Lcom/garteria/ecsdk/im/ECGroupMember;Lcom/garteria/ecsdk/ECGroupManager$OnModifyMemberCardListener;)V", "GetModifyMemberCard_Lcom_garteria_ecsdk_im_ECGroupMember_Lcom_garteria_ecsdk_ECGroupManager_OnModifyMemberCardListener_Handler:Com.Garteria.Ecsdk.IECGroupManagerInvoker, Garteria.Android")]
		void ModifyMemberCard (global::Com.Garteria.Ecsdk.IM.ECGroupMember p0, global::Com.Garteria.Ecsdk.IECGroupManagerOnModifyMemberCardListener p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.garteria.ecsdk']/interface[@name='ECGroupManager']/method[@name='queryGroupMembers' and count(parameter)=2]"
		[global::Android.Runtime.Register ("queryGroupMembers", "(Ljava/lang/String;Lcom/garteria/ecsdk/ECGroupManager$OnQueryGroupMembersListener;)V", "GetQueryGroupMembers_Ljava_lang_String_Lcom_garteria_ecsdk_ECGroupManager_OnQueryGroupMembersListener_Handler:Com.Garteria.Ecsdk.IECGroupManagerInvoker, Garteria.Android")]
		void QueryGroupMembers (string p0, global::Com.Garteria.Ecsdk.IECGroupManagerOnQueryGroupMembersListener p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.garteria.ecsdk']/interface[@name='ECGroupManager']/method[@name='queryGroupMembers' and count(parameter)=4]"
		[global::Android.Runtime.Register ("queryGroupMembers", "(Ljava/lang/String;Ljava/lang/String;ILcom/garteria/ecsdk/ECGroupManager$OnQueryGroupMembersListener;)V", "GetQueryGroupMembers_Ljava_lang_String_Ljava_lang_String_ILcom_garteria_ecsdk_ECGroupManager_OnQueryGroupMembersListener_Handler:Com.Garteria.Ecsdk.IECGroupManagerInvoker, Garteria.Android")]
		void QueryGroupMembers (string p0, string p1, int p2, global::Com.Garteria.Ecsdk.IECGroupManagerOnQueryGroupMembersListener p3);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.garteria.ecsdk']/interface[@name='ECGroupManager']/method[@name='queryMemberCard']"
		[global::Android.Runtime.Register ("queryMemberCard", "(Ljava/lang/String;Ljava/lang/String;Lcom/garteria/ecsdk/ECGroupManager$OnQueryMemberCardListener;)V", "GetQueryMemberCard_Ljava_lang_String_Ljava_lang_String_Lcom_garteria_ecsdk_ECGroupManager_OnQueryMemberCardListener_Handler:Com.Garteria.Ecsdk.IECGroupManagerInvoker, Garteria.Android")]
		void QueryMemberCard (string p0, string p1, global::Com.Garteria.Ecsdk.IECGroupManagerOnQueryMemberCardListener p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.garteria.ecsdk']/interface[@name='ECGroupManager']/method[@name='queryOwnGroups' and count(parameter)=1]"
		[global::Android.Runtime.Register ("queryOwnGroups", "(Lcom/garteria/ecsdk/ECGroupManager$OnQueryOwnGroupsListener;)V", "GetQueryOwnGroups_Lcom_garteria_ecsdk_ECGroupManager_OnQueryOwnGroupsListener_Handler:Com.Garteria.Ecsdk.IECGroupManagerInvoker, Garteria.Android")]
		void QueryOwnGroups (global::Com.Garteria.Ecsdk.IECGroupManagerOnQueryOwnGroupsListener p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.garteria.ecsdk']/interface[@name='ECGroupManager']/method[@name='queryOwnGroups' and count(parameter)=3]"
		[global::Android.Runtime.Register ("queryOwnGroups", "(Ljava/lang/String;ILcom/garteria/ecsdk/ECGroupManager$OnQueryOwnGroupsListener;)V", "GetQueryOwnGroups_Ljava_lang_String_ILcom_garteria_ecsdk_ECGroupManager_OnQueryOwnGroupsListener_Handler:Com.Garteria.Ecsdk.IECGroupManagerInvoker, Garteria.Android")]
		void QueryOwnGroups (string p0, int p1, global::Com.Garteria.Ecsdk.IECGroupManagerOnQueryOwnGroupsListener p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.garteria.ecsdk']/interface[@name='ECGroupManager']/method[@name='quitGroup']"
		[global::Android.Runtime.Register ("quitGroup", "(Ljava/lang/String;Lcom/garteria/ecsdk/ECGroupManager$OnQuitGroupListener;)V", "GetQuitGroup_Ljava_lang_String_Lcom_garteria_ecsdk_ECGroupManager_OnQuitGroupListener_Handler:Com.Garteria.Ecsdk.IECGroupManagerInvoker, Garteria.Android")]
		void QuitGroup (string p0, global::Com.Garteria.Ecsdk.IECGroupManagerOnQuitGroupListener p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.garteria.ecsdk']/interface[@name='ECGroupManager']/method[@name='searchPublicGroups']"
		[global::Android.Runtime.Register ("searchPublicGroups", "(Lcom/garteria/ecsdk/im/ECGroupMatch;Lcom/garteria/ecsdk/ECGroupManager$OnSearchPublicGroupsListener;)V", "GetSearchPublicGroups_Lcom_garteria_ecsdk_im_ECGroupMatch_Lcom_garteria_ecsdk_ECGroupManager_OnSearchPublicGroupsListener_Handler:Com.Garteria.Ecsdk.IECGroupManagerInvoker, Garteria.Android")]
		void SearchPublicGroups (global::Com.Garteria.Ecsdk.IM.ECGroupMatch p0, global::Com.Garteria.Ecsdk.IECGroupManagerOnSearchPublicGroupsListener p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.garteria.ecsdk']/interface[@name='ECGroupManager']/method[@name='setGroupMessageOption']"
		[global::Android.Runtime.Register ("setGroupMessageOption", "(Lcom/garteria/ecsdk/im/ECGroupOption;Lcom/garteria/ecsdk/ECGroupManager$OnSetGroupMessageOptionListener;)V", "GetSetGroupMessageOption_Lcom_garteria_ecsdk_im_ECGroupOption_Lcom_garteria_ecsdk_ECGroupManager_OnSetGroupMessageOptionListener_Handler:Com.Garteria.Ecsdk.IECGroupManagerInvoker, Garteria.Android")]
		void SetGroupMessageOption (global::Com.Garteria.Ecsdk.IM.ECGroupOption p0, global::Com.Garteria.Ecsdk.IECGroupManagerOnSetGroupMessageOptionListener p1);

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.garteria.ecsdk']/interface[@name='ECGroupManager.OnAckInviteJoinGroupRequestListener']"
	[global::Android.Runtime.Register ("com/garteria/ecsdk/ECGroupManager$OnAckInviteJoinGroupRequestListener", "", "Com.Garteria.Ecsdk.IECGroupManagerOnAckInviteJoinGroupRequestListenerInvoker")]
	public interface IECGroupManagerOnAckInviteJoinGroupRequestListener : global::Com.Garteria.Ecsdk.ECManager.IOnBaseListener {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.garteria.ecsdk']/interface[@name='ECGroupManager.OnAckInviteJoinGroupRequestListener']/method[@name='onAckInviteJoinGroupRequestComplete']"
		[global::Android.Runtime.Register ("onAckInviteJoinGroupRequestComplete", "(Lcom/garteria/ecsdk/ECError;Ljava/lang/String;)V", "GetOnAckInviteJoinGroupRequestComplete_Lcom_garteria_ecsdk_ECError_Ljava_lang_String_Handler:Com.Garteria.Ecsdk.IECGroupManagerOnAckInviteJoinGroupRequestListenerInvoker, Garteria.Android")]
		void OnAckInviteJoinGroupRequestComplete (global::Com.Garteria.Ecsdk.ECError p0, string p1);

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.garteria.ecsdk']/interface[@name='ECGroupManager.OnAckJoinGroupRequestListener']"
	[global::Android.Runtime.Register ("com/garteria/ecsdk/ECGroupManager$OnAckJoinGroupRequestListener", "", "Com.Garteria.Ecsdk.IECGroupManagerOnAckJoinGroupRequestListenerInvoker")]
	public interface IECGroupManagerOnAckJoinGroupRequestListener : global::Com.Garteria.Ecsdk.ECManager.IOnBaseListener {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.garteria.ecsdk']/interface[@name='ECGroupManager.OnAckJoinGroupRequestListener']/method[@name='onAckJoinGroupRequestComplete']"
		[global::Android.Runtime.Register ("onAckJoinGroupRequestComplete", "(Lcom/garteria/ecsdk/ECError;Ljava/lang/String;Ljava/lang/String;)V", "GetOnAckJoinGroupRequestComplete_Lcom_garteria_ecsdk_ECError_Ljava_lang_String_Ljava_lang_String_Handler:Com.Garteria.Ecsdk.IECGroupManagerOnAckJoinGroupRequestListenerInvoker, Garteria.Android")]
		void OnAckJoinGroupRequestComplete (global::Com.Garteria.Ecsdk.ECError p0, string p1, string p2);

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.garteria.ecsdk']/interface[@name='ECGroupManager.OnCreateGroupListener']"
	[global::Android.Runtime.Register ("com/garteria/ecsdk/ECGroupManager$OnCreateGroupListener", "", "Com.Garteria.Ecsdk.IECGroupManagerOnCreateGroupListenerInvoker")]
	public interface IECGroupManagerOnCreateGroupListener : global::Com.Garteria.Ecsdk.ECManager.IOnBaseListener {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.garteria.ecsdk']/interface[@name='ECGroupManager.OnCreateGroupListener']/method[@name='onCreateGroupComplete']"
		[global::Android.Runtime.Register ("onCreateGroupComplete", "(Lcom/garteria/ecsdk/ECError;Lcom/garteria/ecsdk/im/ECGroup;)V", "GetOnCreateGroupComplete_Lcom_garteria_ecsdk_ECError_Lcom_garteria_ecsdk_im_ECGroup_Handler:Com.Garteria.Ecsdk.IECGroupManagerOnCreateGroupListenerInvoker, Garteria.Android")]
		void OnCreateGroupComplete (global::Com.Garteria.Ecsdk.ECError p0, global::Com.Garteria.Ecsdk.IM.ECGroup p1);

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.garteria.ecsdk']/interface[@name='ECGroupManager.OnDeleteGroupListener']"
	[global::Android.Runtime.Register ("com/garteria/ecsdk/ECGroupManager$OnDeleteGroupListener", "", "Com.Garteria.Ecsdk.IECGroupManagerOnDeleteGroupListenerInvoker")]
	public interface IECGroupManagerOnDeleteGroupListener : global::Com.Garteria.Ecsdk.ECManager.IOnBaseListener {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.garteria.ecsdk']/interface[@name='ECGroupManager.OnDeleteGroupListener']/method[@name='onDeleteGroupComplete']"
		[global::Android.Runtime.Register ("onDeleteGroupComplete", "(Lcom/garteria/ecsdk/ECError;Ljava/lang/String;)V", "GetOnDeleteGroupComplete_Lcom_garteria_ecsdk_ECError_Ljava_lang_String_Handler:Com.Garteria.Ecsdk.IECGroupManagerOnDeleteGroupListenerInvoker, Garteria.Android")]
		void OnDeleteGroupComplete (global::Com.Garteria.Ecsdk.ECError p0, string p1);

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.garteria.ecsdk']/interface[@name='ECGroupManager.OnDeleteGroupMembersListener']"
	[global::Android.Runtime.Register ("com/garteria/ecsdk/ECGroupManager$OnDeleteGroupMembersListener", "", "Com.Garteria.Ecsdk.IECGroupManagerOnDeleteGroupMembersListenerInvoker")]
	public interface IECGroupManagerOnDeleteGroupMembersListener : global::Com.Garteria.Ecsdk.ECManager.IOnBaseListener {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.garteria.ecsdk']/interface[@name='ECGroupManager.OnDeleteGroupMembersListener']/method[@name='onDeleteGroupMembersComplete']"
		[global::Android.Runtime.Register ("onDeleteGroupMembersComplete", "(Lcom/garteria/ecsdk/ECError;Ljava/lang/String;Ljava/lang/String;)V", "GetOnDeleteGroupMembersComplete_Lcom_garteria_ecsdk_ECError_Ljava_lang_String_Ljava_lang_String_Handler:Com.Garteria.Ecsdk.IECGroupManagerOnDeleteGroupMembersListenerInvoker, Garteria.Android")]
		void OnDeleteGroupMembersComplete (global::Com.Garteria.Ecsdk.ECError p0, string p1, string p2);

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.garteria.ecsdk']/interface[@name='ECGroupManager.OnForbidMemberSpeakStatusListener']"
	[global::Android.Runtime.Register ("com/garteria/ecsdk/ECGroupManager$OnForbidMemberSpeakStatusListener", "", "Com.Garteria.Ecsdk.IECGroupManagerOnForbidMemberSpeakStatusListenerInvoker")]
	public interface IECGroupManagerOnForbidMemberSpeakStatusListener : global::Com.Garteria.Ecsdk.ECManager.IOnBaseListener {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.garteria.ecsdk']/interface[@name='ECGroupManager.OnForbidMemberSpeakStatusListener']/method[@name='onForbidMemberSpeakStatusComplete']"
		[global::Android.Runtime.Register ("onForbidMemberSpeakStatusComplete", "(Lcom/garteria/ecsdk/ECError;Ljava/lang/String;Ljava/lang/String;)V", "GetOnForbidMemberSpeakStatusComplete_Lcom_garteria_ecsdk_ECError_Ljava_lang_String_Ljava_lang_String_Handler:Com.Garteria.Ecsdk.IECGroupManagerOnForbidMemberSpeakStatusListenerInvoker, Garteria.Android")]
		void OnForbidMemberSpeakStatusComplete (global::Com.Garteria.Ecsdk.ECError p0, string p1, string p2);

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.garteria.ecsdk']/interface[@name='ECGroupManager.OnGetAllPublicGroupsListener']"
	[global::Android.Runtime.Register ("com/garteria/ecsdk/ECGroupManager$OnGetAllPublicGroupsListener", "", "Com.Garteria.Ecsdk.IECGroupManagerOnGetAllPublicGroupsListenerInvoker")]
	public interface IECGroupManagerOnGetAllPublicGroupsListener : global::Com.Garteria.Ecsdk.ECManager.IOnBaseListener {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.garteria.ecsdk']/interface[@name='ECGroupManager.OnGetAllPublicGroupsListener']/method[@name='onGetAllPublicGroupsComplete']"
		[global::Android.Runtime.Register ("onGetAllPublicGroupsComplete", "(Lcom/garteria/ecsdk/ECError;Ljava/util/List;)V", "GetOnGetAllPublicGroupsComplete_Lcom_garteria_ecsdk_ECError_Ljava_util_List_Handler:Com.Garteria.Ecsdk.IECGroupManagerOnGetAllPublicGroupsListenerInvoker, Garteria.Android")]
		void OnGetAllPublicGroupsComplete (global::Com.Garteria.Ecsdk.ECError p0, global::System.Collections.Generic.IList<global::Com.Garteria.Ecsdk.IM.ECGroup> p1);

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.garteria.ecsdk']/interface[@name='ECGroupManager.OnGetGroupDetailListener']"
	[global::Android.Runtime.Register ("com/garteria/ecsdk/ECGroupManager$OnGetGroupDetailListener", "", "Com.Garteria.Ecsdk.IECGroupManagerOnGetGroupDetailListenerInvoker")]
	public interface IECGroupManagerOnGetGroupDetailListener : global::Com.Garteria.Ecsdk.ECManager.IOnBaseListener {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.garteria.ecsdk']/interface[@name='ECGroupManager.OnGetGroupDetailListener']/method[@name='onGetGroupDetailComplete']"
		[global::Android.Runtime.Register ("onGetGroupDetailComplete", "(Lcom/garteria/ecsdk/ECError;Lcom/garteria/ecsdk/im/ECGroup;)V", "GetOnGetGroupDetailComplete_Lcom_garteria_ecsdk_ECError_Lcom_garteria_ecsdk_im_ECGroup_Handler:Com.Garteria.Ecsdk.IECGroupManagerOnGetGroupDetailListenerInvoker, Garteria.Android")]
		void OnGetGroupDetailComplete (global::Com.Garteria.Ecsdk.ECError p0, global::Com.Garteria.Ecsdk.IM.ECGroup p1);

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.garteria.ecsdk']/interface[@name='ECGroupManager.OnInviteJoinGroupListener']"
	[global::Android.Runtime.Register ("com/garteria/ecsdk/ECGroupManager$OnInviteJoinGroupListener", "", "Com.Garteria.Ecsdk.IECGroupManagerOnInviteJoinGroupListenerInvoker")]
	public interface IECGroupManagerOnInviteJoinGroupListener : global::Com.Garteria.Ecsdk.ECManager.IOnBaseListener {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.garteria.ecsdk']/interface[@name='ECGroupManager.OnInviteJoinGroupListener']/method[@name='onInviteJoinGroupComplete']"
		[global::Android.Runtime.Register ("onInviteJoinGroupComplete", "(Lcom/garteria/ecsdk/ECError;Ljava/lang/String;[Ljava/lang/String;)V", "GetOnInviteJoinGroupComplete_Lcom_garteria_ecsdk_ECError_Ljava_lang_String_arrayLjava_lang_String_Handler:Com.Garteria.Ecsdk.IECGroupManagerOnInviteJoinGroupListenerInvoker, Garteria.Android")]
		void OnInviteJoinGroupComplete (global::Com.Garteria.Ecsdk.ECError p0, string p1, string[] p2);

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.garteria.ecsdk']/interface[@name='ECGroupManager.OnJoinGroupListener']"
	[global::Android.Runtime.Register ("com/garteria/ecsdk/ECGroupManager$OnJoinGroupListener", "", "Com.Garteria.Ecsdk.IECGroupManagerOnJoinGroupListenerInvoker")]
	public interface IECGroupManagerOnJoinGroupListener : global::Com.Garteria.Ecsdk.ECManager.IOnBaseListener {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.garteria.ecsdk']/interface[@name='ECGroupManager.OnJoinGroupListener']/method[@name='onJoinGroupComplete']"
		[global::Android.Runtime.Register ("onJoinGroupComplete", "(Lcom/garteria/ecsdk/ECError;Ljava/lang/String;)V", "GetOnJoinGroupComplete_Lcom_garteria_ecsdk_ECError_Ljava_lang_String_Handler:Com.Garteria.Ecsdk.IECGroupManagerOnJoinGroupListenerInvoker, Garteria.Android")]
		void OnJoinGroupComplete (global::Com.Garteria.Ecsdk.ECError p0, string p1);

	}

}
