/*
 * Stand-in for the native IPC64 library, which can't be had on this machine: a small working
 * replacement that Mono loads for DllImport("IPC64.dll"). Each named queue is a POSIX message
 * queue shared by the processes on this machine; a message is at most MAX_MSG_SIZE bytes, the
 * size of the receiver's buffer in IPCSharedMemory.StartInternal.
 */
#include <errno.h>
#include <fcntl.h>
#include <mqueue.h>
#include <pthread.h>
#include <stdint.h>
#include <string.h>
#include <time.h>

#define MAX_MSG_SIZE 4096
#define MAX_MSG_COUNT 10
#define MAX_HANDLES 64

/* A handle is a slot number + 1. Slots are not reused, so closing a handle twice finds its slot
 * already closed. */
static mqd_t g_queues[MAX_HANDLES];
static int g_open[MAX_HANDLES];
static int g_used = 0;
static pthread_mutex_t g_lock = PTHREAD_MUTEX_INITIALIZER;

static mqd_t queue_of(intptr_t hIPC)
{
    mqd_t q = (mqd_t)-1;
    pthread_mutex_lock(&g_lock);
    if (hIPC > 0 && hIPC <= MAX_HANDLES && g_open[hIPC - 1])
        q = g_queues[hIPC - 1];
    pthread_mutex_unlock(&g_lock);
    return q;
}

/* The queue's name is strName with '/' (not allowed inside a POSIX queue name) read as '\'. */
intptr_t InitializeIPC(const char *strName, int nType, uint32_t nAppSpecificId, int bReadOnly)
{
    char name[256] = "/";
    struct mq_attr attr;
    mqd_t q;
    int i;
    intptr_t handle = 0;

    (void)nType;
    (void)nAppSpecificId;
    strncat(name, strName, sizeof(name) - 2);
    for (i = 1; name[i]; i++)
        if (name[i] == '/')
            name[i] = '\\';

    memset(&attr, 0, sizeof(attr));
    attr.mq_maxmsg = MAX_MSG_COUNT;
    attr.mq_msgsize = MAX_MSG_SIZE;
    /* A sender never waits on a full queue: the send fails instead. */
    q = mq_open(name, O_RDWR | O_CREAT | (bReadOnly ? 0 : O_NONBLOCK), 0666, &attr);
    if (q == (mqd_t)-1)
        return 0;

    pthread_mutex_lock(&g_lock);
    if (g_used < MAX_HANDLES)
    {
        g_queues[g_used] = q;
        g_open[g_used] = 1;
        handle = ++g_used;
    }
    pthread_mutex_unlock(&g_lock);
    if (!handle)
        mq_close(q);
    return handle;
}

/* Returns 0 when the message is queued, -1 otherwise. The label is not used. */
int SendIPCData(intptr_t hIPC, const unsigned char *pBuff, uint32_t nSize, const char *cLabel, uint32_t nLabelSize)
{
    mqd_t q = queue_of(hIPC);

    (void)cLabel;
    (void)nLabelSize;
    if (q == (mqd_t)-1 || nSize > MAX_MSG_SIZE)
        return -1;
    return mq_send(q, (const char *)pBuff, nSize, 0) == 0 ? 0 : -1;
}

/*
 * Waits up to nTimeout milliseconds for one message. *nSize comes in as the size of pBuff and is
 * set to the length received, 0 after a timeout, an interruption or a message larger than pBuff
 * (which is dropped).
 */
int RecvIPCData(intptr_t hIPC, unsigned char *pBuff, uint32_t *nSize, const char *cLabel, uint32_t *dwLabel, uint32_t nTimeout)
{
    mqd_t q = queue_of(hIPC);
    struct timespec deadline;
    ssize_t nRecv;
    unsigned char msg[MAX_MSG_SIZE];
    uint32_t nBuffSize = *nSize;

    (void)cLabel;
    (void)dwLabel;
    *nSize = 0;
    if (q == (mqd_t)-1)
        return -1;

    clock_gettime(CLOCK_REALTIME, &deadline);
    deadline.tv_sec += nTimeout / 1000;
    deadline.tv_nsec += (long)(nTimeout % 1000) * 1000000L;
    if (deadline.tv_nsec >= 1000000000L)
    {
        deadline.tv_sec++;
        deadline.tv_nsec -= 1000000000L;
    }

    nRecv = mq_timedreceive(q, (char *)msg, MAX_MSG_SIZE, NULL, &deadline);
    if (nRecv < 0 || (uint32_t)nRecv > nBuffSize)
        return -1;
    memcpy(pBuff, msg, (size_t)nRecv);
    *nSize = (uint32_t)nRecv;
    return 0;
}

void CloseIPC(intptr_t hIPC)
{
    pthread_mutex_lock(&g_lock);
    if (hIPC > 0 && hIPC <= MAX_HANDLES && g_open[hIPC - 1])
    {
        g_open[hIPC - 1] = 0;
        mq_close(g_queues[hIPC - 1]);
    }
    pthread_mutex_unlock(&g_lock);
}
