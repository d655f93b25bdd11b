/*
 * Stand-in for the trading gateway that feeds LogWriter, which can't be had here. One run sends
 * one message into a named queue through the IPC64 stand-in, as the gateway would: a
 * tagMessageHeaderLog (MsgLength from the payload, MsgCode and nMsgType from the arguments,
 * TimeStamp now in .NET ticks) followed by the bytes of the payload file.
 *
 *   gateway-send QUEUE MSGCODE MSGTYPE PAYLOAD_FILE
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/time.h>

intptr_t InitializeIPC(const char *strName, int nType, uint32_t nAppSpecificId, int bReadOnly);
int SendIPCData(intptr_t hIPC, const unsigned char *pBuff, uint32_t nSize, const char *cLabel, uint32_t nLabelSize);
void CloseIPC(intptr_t hIPC);

#pragma pack(push, 1)
struct tagMessageHeaderLog
{
    int16_t MsgLength;
    int16_t MsgCode;
    int16_t nMsgType;
    int64_t TimeStamp;
};
#pragma pack(pop)

int main(int argc, char **argv)
{
    unsigned char buffer[4096];
    struct tagMessageHeaderLog header;
    struct timeval now;
    size_t nPayload;
    FILE *payload;
    intptr_t hIPC;
    int status;

    if (argc != 5)
    {
        fprintf(stderr, "usage: %s QUEUE MSGCODE MSGTYPE PAYLOAD_FILE\n", argv[0]);
        return 2;
    }
    payload = fopen(argv[4], "rb");
    if (!payload)
    {
        perror(argv[4]);
        return 1;
    }
    nPayload = fread(buffer + sizeof(header), 1, sizeof(buffer) - sizeof(header), payload);
    fclose(payload);

    gettimeofday(&now, NULL);
    header.MsgLength = (int16_t)nPayload;
    header.MsgCode = (int16_t)atoi(argv[2]);
    header.nMsgType = (int16_t)atoi(argv[3]);
    /* Ticks count 100 ns from 0001-01-01; 62135596800 s lie between it and 1970-01-01. */
    header.TimeStamp = ((int64_t)now.tv_sec + 62135596800LL) * 10000000LL + (int64_t)now.tv_usec * 10;
    memcpy(buffer, &header, sizeof(header));

    hIPC = InitializeIPC(argv[1], 0, 50, 0);
    if (!hIPC)
    {
        fprintf(stderr, "cannot open queue %s\n", argv[1]);
        return 1;
    }
    status = SendIPCData(hIPC, buffer, (uint32_t)(sizeof(header) + nPayload), NULL, 0);
    CloseIPC(hIPC);
    if (status != 0)
    {
        fprintf(stderr, "send failed (queue full?)\n");
        return 1;
    }
    printf("sent MsgCode %d type %d, %u payload bytes\n", header.MsgCode, header.nMsgType, (unsigned)nPayload);
    return 0;
}
