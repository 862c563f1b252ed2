/*
 * Stand-in for MAPI32.dll, the system mail client (Linux has none). It exports MAPISendMail with
 * the Simple MAPI signature, sends no mail and shows no window: it appends what it was handed
 * (flags, subject, body, each recipient's class, name and address, each attachment's path) to
 * mail.txt in the folder named by the MAPI_RECORD_DIR environment variable, and returns success.
 * Built as libMAPI32.so next to the assemblies, where Mono's probing finds it for
 * DllImport("MAPI32.dll"): gcc -shared -fPIC -o libMAPI32.so mapi32.c
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>

typedef uint32_t ULONG;

typedef struct {
	ULONG ulReserved;
	ULONG ulRecipClass;
	char *lpszName;
	char *lpszAddress;
	ULONG ulEIDSize;
	void *lpEntryID;
} MapiRecipDesc;

typedef struct {
	ULONG ulReserved;
	ULONG flFlags;
	ULONG nPosition;
	char *lpszPathName;
	char *lpszFileName;
	void *lpFileType;
} MapiFileDesc;

typedef struct {
	ULONG ulReserved;
	char *lpszSubject;
	char *lpszNoteText;
	char *lpszMessageType;
	char *lpszDateReceived;
	char *lpszConversationID;
	ULONG flFlags;
	MapiRecipDesc *lpOriginator;
	ULONG nRecipCount;
	MapiRecipDesc *lpRecips;
	ULONG nFileCount;
	MapiFileDesc *lpFiles;
} MapiMessage;

#define MAPI_E_FAILURE 2

static const char *str(const char *s)
{
	return s ? s : "(null)";
}

ULONG MAPISendMail(uintptr_t lhSession, uintptr_t ulUIParam, MapiMessage *lpMessage, ULONG flFlags, ULONG ulReserved)
{
	const char *dir = getenv("MAPI_RECORD_DIR");
	char path[4096];
	FILE *f;
	ULONG i;

	if (!dir || !lpMessage)
		return MAPI_E_FAILURE;
	snprintf(path, sizeof path, "%s/mail.txt", dir);
	f = fopen(path, "a");
	if (!f)
		return MAPI_E_FAILURE;
	fprintf(f, "flags: %u\nsubject: %s\nbody: %s\n", flFlags, str(lpMessage->lpszSubject), str(lpMessage->lpszNoteText));
	for (i = 0; i < lpMessage->nRecipCount; i++)
		fprintf(f, "recipient: class=%u name=%s address=%s\n", lpMessage->lpRecips[i].ulRecipClass,
			str(lpMessage->lpRecips[i].lpszName), str(lpMessage->lpRecips[i].lpszAddress));
	for (i = 0; i < lpMessage->nFileCount; i++)
		fprintf(f, "attachment: %s\n", str(lpMessage->lpFiles[i].lpszPathName));
	fclose(f);
	return 0;
}
