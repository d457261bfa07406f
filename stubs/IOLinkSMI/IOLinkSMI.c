/* Stand-in for the maker's native library IOLinkSMI (libIOLinkSMI.so), which SMILib
 * (002_LinuxGateway/src/SMILib.cs) calls through [DllImport("IOLinkSMI")].
 * It simulates in-process one IO-Link master with devices on its ports; nothing is sent anywhere.
 * The environment variable IOLINKSMI_MASTER, read when a connection is opened, picks the master:
 * wired (default) or safety. ArgBlocks are laid out as the C# ArgBlock classes (big endian);
 * every answer is computed from what the program sent and from the simulated devices.
 * 002_LinuxGateway/IOLM_SMI.csproj builds it with gcc beside the programs that load SMILib. */
#include <limits.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>
#include <unistd.h>

typedef uint8_t u8;
typedef uint16_t u16;
typedef uint32_t u32;

/* IOLM_SMI_SArgBlockParam */
typedef struct
{
  u8 *pu8ArgBlock;
  u16 u16Len;
  u16 u16Max;
  u16 u16ExpId;               /* expected ArgBlock ID, big endian in memory */
} P;

enum { OK = 0, E_PAR = 1, E_VAL = 2, E_COMM = 3 };                    /* IOL_EErrorType */
enum { WIRED, SAFETY };
enum { ST_NODEV = 0, ST_DEACT = 1, ST_DIAG = 2, ST_OPERATE = 4, ST_DI = 5, ST_DO = 6 }; /* IOLM_SMI_EPortStatus */
enum { EV_PORT, EV_DEV, EV_SCANRES, EV_SCANEND, EV_SCANSTAT };   /* callbacks */

#define NPORTS 8
#define NPAR 12
#define PQI_OPERATE 0xA0      /* PQ valid, DevCom */
#define Q_APPEARS 0xF8        /* event qualifier: appears, error, master */
#define Q_DISAPPEARS 0xB8     /* disappears, error, master */
#define Q_MASTER 0x58         /* single shot, notification, master */
#define Q_DEVICE 0x54         /* single shot, notification, device, application */

typedef struct
{
  u16 u16Idx;
  u8 u8Wr, u8Len, au8[32], u8DefLen, au8Def[32];
} Par;

typedef struct
{
  u16 u16Vid;
  u32 u32Did;
  u8 u8Rev, u8InLen, u8OutLen, u8Rate, u8MinCyc;
  int boBox;                  /* back to box: silent until the port power is cycled */
  u8 au8In[32];
  int iPars;
  Par asPar[NPAR];
} Dev;

typedef struct
{
  u8 au8Cfg[50];              /* (FS)PortConfigList as written */
  Dev *psDev;
  u8 au8Out[32], u8OE, u8IQ, au8FsOut[32], u8SetSD, u8OpAckReq;
  long long i64OffUntil;      /* port power off until (ms), 0 = on */
} Port;

typedef struct
{
  int iType, iDelay;
  u8 u8Port, u8Len, au8[8];
} Ev;

typedef struct
{
  void *pvH, *apfu[5];
  int iN;
  Ev asEv[8];
} Job;

typedef struct
{
  int iKind, iPorts;
  Port asPort[NPORTS + 1];
  Dev asDev[NPORTS];
  u32 au32FSCP[2];
  void *apfu[5], *pfuLog;
  Job sJob;
} M;

typedef int (*Fn)(M *, int, P *);

static pthread_mutex_t g_sMu = PTHREAD_MUTEX_INITIALIZER;
static const char *g_apszKind[] = { "wired", "safety" };
static const char g_szCom[] = "SIM-COM1";

static long long i64Now(void)
{
  struct timespec sT;
  clock_gettime(CLOCK_MONOTONIC, &sT);
  return sT.tv_sec * 1000LL + sT.tv_nsec / 1000000;
}

static void vBE(u8 *pu8_p, u32 u32V_p, int iN_p)
{
  while (iN_p--)
  {
    pu8_p[iN_p] = (u8)u32V_p;
    u32V_p >>= 8;
  }
}

static u32 u32BE(const u8 *pu8_p, int iN_p)
{
  u32 u32V = 0;
  while (iN_p--)
    u32V = u32V << 8 | *pu8_p++;
  return u32V;
}

/* request check: at least iN_p octets with the ArgBlock ID u16Id_p */
static int boBad(P *psP_p, u16 u16Id_p, int iN_p)
{
  return psP_p->u16Len < iN_p || u32BE(psP_p->pu8ArgBlock, 2) != u16Id_p;
}

static u16 u16Exp(P *psP_p)
{
  return (u16)u32BE((u8 *)&psP_p->u16ExpId, 2);
}

static int iAns(P *psP_p, const u8 *pu8_p, int iN_p)
{
  if (iN_p > psP_p->u16Max)
    return E_VAL;
  memcpy(psP_p->pu8ArgBlock, pu8_p, iN_p);
  psP_p->u16Len = (u16)iN_p;
  return OK;
}

/* IO-Link cycle time octet in microseconds */
static u32 u32Cyc(u8 u8C_p)
{
  static const u32 au32Off[4] = { 0, 6400, 32000, 0 }, au32Mul[4] = { 100, 400, 1600, 0 };
  return au32Off[u8C_p >> 6] + au32Mul[u8C_p >> 6] * (u8C_p & 0x3F);
}

static u8 u8Cyc(u8 u8Cfg_p, u8 u8Min_p)
{
  return u32Cyc(u8Cfg_p) > u32Cyc(u8Min_p) ? u8Cfg_p : u8Min_p;
}

/* ---- events: collected during one call, delivered by a thread of their own ---- */

static Ev *psEv(M *m, int iType_p, int iDelay_p, int iPort_p)
{
  Job *j = &m->sJob;
  int i = j->iN;
  if (i == (int)(sizeof j->asEv / sizeof j->asEv[0]))
    return &j->asEv[i - 1];
  for (; i > 0 && j->asEv[i - 1].iDelay > iDelay_p; i--)
    j->asEv[i] = j->asEv[i - 1];
  j->iN++;
  memset(&j->asEv[i], 0, sizeof j->asEv[i]);
  j->asEv[i].iType = iType_p;
  j->asEv[i].iDelay = iDelay_p;
  j->asEv[i].u8Port = (u8)iPort_p;
  return &j->asEv[i];
}

static void vEvent(M *m, int iType_p, int iDelay_p, int iPort_p, u8 u8Qual_p, u16 u16Code_p)
{
  Ev *e = psEv(m, iType_p, iDelay_p, iPort_p);
  e->au8[0] = 0xA0;
  e->au8[1] = iType_p == EV_PORT;
  e->au8[2] = u8Qual_p;
  vBE(e->au8 + 3, u16Code_p, 2);
  e->u8Len = 5;
}

static void *pvRun(void *pv_p)
{
  Job *j = pv_p;
  int i, iAt = 0;
  for (i = 0; i < j->iN; i++)
  {
    Ev *e = &j->asEv[i];
    P sP = { e->au8, e->u8Len, e->u8Len, 0 };
    if (e->iDelay > iAt)
      usleep((e->iDelay - iAt) * 1000);
    iAt = e->iDelay;
    if (j->apfu[e->iType])
      ((void (*)(void *, u8, P *))j->apfu[e->iType])(j->pvH, e->u8Port, &sP);
  }
  free(j);
  return NULL;
}

static void vStart(M *m)
{
  pthread_t sT;
  pthread_attr_t sA;
  Job *j;
  if (!m->sJob.iN || !(j = malloc(sizeof *j)))
    return;
  *j = m->sJob;
  j->pvH = m;
  memcpy(j->apfu, m->apfu, sizeof j->apfu);
  pthread_attr_init(&sA);
  pthread_attr_setdetachstate(&sA, PTHREAD_CREATE_DETACHED);
  if (pthread_create(&sT, &sA, pvRun, j))
    free(j);
  pthread_attr_destroy(&sA);
}

/* ---- devices ---- */

static void vPar(Dev *d, u16 u16Idx_p, int boWr_p, const void *pv_p, int iN_p)
{
  Par *r = &d->asPar[d->iPars++];
  if (iN_p < 0)
    iN_p = (int)strlen(pv_p);
  r->u16Idx = u16Idx_p;
  r->u8Wr = (u8)boWr_p;
  r->u8Len = r->u8DefLen = (u8)iN_p;
  memcpy(r->au8, pv_p, iN_p);
  memcpy(r->au8Def, pv_p, iN_p);
}

static Par *psPar(Dev *d, u16 u16Idx_p)
{
  int i;
  for (i = 0; i < d->iPars; i++)
    if (d->asPar[i].u16Idx == u16Idx_p)
      return &d->asPar[i];
  return NULL;
}

static void vInitDev(M *m, Dev *d, int i)
{
  char sz[33];
  d->u16Vid = 0x01A0;
  d->u32Did = (u32)(m->iKind + 1) << 16 | (u32)(i + 1);
  d->u8Rev = 0x11;
  d->u8InLen = d->u8OutLen = (u8)(1 + i % 4);
  d->u8Rate = (u8)(2 + (i & 1));                       /* COM2 / COM3 */
  d->u8MinCyc = d->u8Rate == 3 ? 0x0A : 0x17;          /* 1.0 ms / 2.3 ms */
  vPar(d, 12, 1, "\0\0", 2);
  vPar(d, 16, 0, "IOLinkSMI stand-in", -1);
  vPar(d, 17, 0, "simulated device", -1);
  snprintf(sz, sizeof sz, "SIM-IOL-%d", i + 1);
  vPar(d, 18, 0, sz, -1);
  snprintf(sz, sizeof sz, "%06X", (unsigned)d->u32Did);
  vPar(d, 19, 0, sz, -1);
  vPar(d, 20, 0, "process data loopback", -1);
  snprintf(sz, sizeof sz, "SN%04X%06X", d->u16Vid, (unsigned)d->u32Did);
  vPar(d, 21, 0, sz, -1);
  vPar(d, 22, 0, "1.0", -1);
  vPar(d, 23, 0, "2.1", -1);
  vPar(d, 24, 1, "***", -1);
  vPar(d, 25, 1, "***", -1);
  vPar(d, 26, 1, "***", -1);
}

static Dev *psDevOf(M *m, int p)
{
  return m->asPort[p].psDev;
}

static int iStatus(M *m, int p, u16 *pu16Diag_p)
{
  Port *o = &m->asPort[p];
  u8 *c = o->au8Cfg;
  Dev *d = psDevOf(m, p);
  *pu16Diag_p = 0;
  switch (c[2])
  {
    case 0: return ST_DEACT;
    case 3: case 7: return ST_DI;
    case 4: return ST_DO;
  }
  if (!d || d->boBox || o->i64OffUntil > i64Now())
    *pu16Diag_p = 0x1800;                              /* no device */
  else if ((c[2] == 1 || c[2] == 6) && u32BE(c + 6, 2) != d->u16Vid)
    *pu16Diag_p = 0x1802;                              /* incorrect vendor ID */
  else if ((c[2] == 1 || c[2] == 6) && u32BE(c + 8, 4) != d->u32Did)
    *pu16Diag_p = 0x1803;                              /* incorrect device ID */
  return *pu16Diag_p == 0x1800 ? ST_NODEV : *pu16Diag_p ? ST_DIAG : ST_OPERATE;
}

static void vPortEv(M *m, int p, u16 u16Old_p, u16 u16New_p, int iDelay_p)
{
  if (u16New_p)
    vEvent(m, EV_PORT, iDelay_p, p, Q_APPEARS, u16New_p);
  else if (u16Old_p)
    vEvent(m, EV_PORT, iDelay_p, p, Q_DISAPPEARS, u16Old_p);
  else
    vEvent(m, EV_PORT, iDelay_p, p, Q_MASTER, 0xFF26); /* port status changed */
}

/* the device on port p when it operates, else NULL */
static Dev *psOp(M *m, int p)
{
  u16 u16D;
  return p >= 1 && p <= m->iPorts && iStatus(m, p, &u16D) == ST_OPERATE ? psDevOf(m, p) : NULL;
}

/* ---- the SMI services ---- */

static int iMasterIdent(M *m, int a, P *psP)
{
  u8 b[12 + NPORTS] = { 0x00, 0x01, 0x01, 0xA0 };
  vBE(b + 4, 0x00010000u | (u32)(m->iKind + 1), 4);
  b[8] = (u8)(m->iKind + 1);                           /* eMasterType_12_Port, eMasterType_Safety_12_Port */
  b[9] = 0x05;                                         /* DeviceParBatch, PortPowerOffOn */
  b[11] = (u8)m->iPorts;
  memset(b + 12, m->iKind == SAFETY ? 2 : 0, m->iPorts); /* port type 2B / 1 */
  return iAns(psP, b, 12 + m->iPorts);
}

static int iPortConfig(M *m, int p, P *psP)
{
  u8 *q = psP->pu8ArgBlock;
  Port *o = &m->asPort[p];
  if (p < 1 || p > m->iPorts)
    return E_PAR;
  if (!boBad(psP, 0x8000, 12) && q[2] <= 4)
  {
    memset(o->au8Cfg, 0, sizeof o->au8Cfg);
    memcpy(o->au8Cfg, q, 12);
    return OK;
  }
  if (m->iKind != SAFETY || boBad(psP, 0x8100, 50) || q[2] > 7)
    return E_PAR;
  memcpy(o->au8Cfg, q, 50);
  m->au32FSCP[0] = u32BE(q + 12, 4);
  m->au32FSCP[1] = u32BE(q + 16, 4);
  return OK;
}

static int iReadbackPortConfig(M *m, int p, P *psP)
{
  u16 u16Id = u16Exp(psP);
  u8 b[50];
  if (p < 1 || p > m->iPorts || !(u16Id == 0x8000 || (u16Id == 0x8100 && m->iKind == SAFETY)))
    return E_PAR;
  memcpy(b, m->asPort[p].au8Cfg, sizeof b);
  vBE(b, u16Id, 2);
  return iAns(psP, b, u16Id == 0x8000 ? 12 : 50);
}

static int iPortStatus(M *m, int p, P *psP)
{
  u16 u16Id = u16Exp(psP), u16D;
  u8 b[19] = { 0 };
  int iSt, boOp, boHas;
  Port *o = &m->asPort[p];
  Dev *d;
  if (p < 1 || p > m->iPorts || !(u16Id == 0x9000 || (u16Id == 0x9100 && m->iKind == SAFETY)))
    return E_PAR;
  iSt = iStatus(m, p, &u16D);
  d = psDevOf(m, p);
  boOp = iSt == ST_OPERATE;
  boHas = boOp || iSt == ST_DIAG;
  vBE(b, u16Id, 2);
  b[2] = (u8)iSt;
  b[3] = boOp ? (o->u8OE ? 0 : 2) : 3;                 /* bit 0 PDIn invalid, bit 1 PDOut invalid */
  if (boHas)
  {
    b[4] = d->u8Rev;
    vBE(b + 9, d->u16Vid, 2);
    vBE(b + 11, d->u32Did, 4);
  }
  if (boOp)
  {
    b[5] = d->u8Rate;
    b[6] = u8Cyc(o->au8Cfg[5], d->u8MinCyc);
    b[7] = d->u8InLen;
    b[8] = d->u8OutLen;
  }
  if (u16D)
  {
    b[15] = 1;
    b[16] = Q_APPEARS;
    vBE(b + 17, u16D, 2);
  }
  return iAns(psP, b, u16D ? 19 : 16);
}

static int iPDIn(M *m, int p, P *psP)
{
  Dev *d = psOp(m, p);
  u8 b[36] = { 0x10, 0x01, PQI_OPERATE };
  if (!d)
    return E_COMM;
  b[3] = d->u8InLen;
  memcpy(b + 4, d->au8In, d->u8InLen);
  return iAns(psP, b, 4 + d->u8InLen);
}

static int iPDInOut(M *m, int p, P *psP)
{
  Dev *d = psOp(m, p);
  u8 b[70] = { 0x10, 0x03, PQI_OPERATE };
  if (!d)
    return E_COMM;
  b[3] = m->asPort[p].u8OE;
  b[4] = d->u8InLen;
  memcpy(b + 5, d->au8In, d->u8InLen);
  b[5 + d->u8InLen] = d->u8OutLen;
  memcpy(b + 6 + d->u8InLen, m->asPort[p].au8Out, d->u8OutLen);
  return iAns(psP, b, 6 + d->u8InLen + d->u8OutLen);
}

/* ArgBlockPDOut [10 02 OE len data]; the device's inputs are its last valid outputs */
static int iPDOut(M *m, int p, P *psP)
{
  u8 *q = psP->pu8ArgBlock;
  Dev *d = psOp(m, p);
  Port *o = &m->asPort[p];
  if (boBad(psP, 0x1002, 4) || q[3] > psP->u16Len - 4 || q[3] > 32)
    return E_PAR;
  if (!d)
    return E_COMM;
  memset(o->au8Out, 0, sizeof o->au8Out);
  memcpy(o->au8Out, q + 4, q[3] < d->u8OutLen ? q[3] : d->u8OutLen);
  o->u8OE = q[2];
  if (o->u8OE)
  {
    memset(d->au8In, 0, sizeof d->au8In);
    memcpy(d->au8In, o->au8Out, d->u8InLen);
  }
  return OK;
}

static int iPDInIQ(M *m, int p, P *psP)
{
  u8 b[3] = { 0x1F, 0xFE };
  if (p < 1 || p > m->iPorts)
    return E_PAR;
  b[2] = m->asPort[p].u8IQ;
  return iAns(psP, b, 3);
}

static int iPDOutIQ(M *m, int p, P *psP)
{
  if (p < 1 || p > m->iPorts || boBad(psP, 0x1FFF, 3))
    return E_PAR;
  m->asPort[p].u8IQ = psP->pu8ArgBlock[2];
  return OK;
}

/* the device of a safety port in a safety mode (IOL_Autostart, IOL_Manual_F_Parameter) */
static int iFS(M *m, int p, Dev **ppsD_p)
{
  u8 u8Mode;
  if (m->iKind != SAFETY || p < 1 || p > m->iPorts)
    return E_PAR;
  u8Mode = m->asPort[p].au8Cfg[2];
  *ppsD_p = psOp(m, p);
  return u8Mode != 5 && u8Mode != 6 ? E_PAR : *ppsD_p ? OK : E_COMM;
}

/* [B1 01 SDset Faults OpAckReq len data]: the safety inputs are the last safety outputs */
static int iFSPDIn(M *m, int p, P *psP)
{
  Dev *d;
  int e = iFS(m, p, &d);
  Port *o = &m->asPort[p];
  u8 b[38] = { 0xB1, 0x01 };
  if (e)
    return e;
  b[2] = o->u8SetSD;
  b[4] = o->u8OpAckReq;
  b[5] = d->u8InLen;
  memcpy(b + 6, o->au8FsOut, d->u8InLen);
  return iAns(psP, b, 6 + d->u8InLen);
}

/* [B1 02 SetSD OpAck len data] */
static int iFSPDOut(M *m, int p, P *psP)
{
  Dev *d;
  u8 *q = psP->pu8ArgBlock;
  int e = iFS(m, p, &d);
  Port *o = &m->asPort[p];
  if (e || boBad(psP, 0xB102, 5) || q[4] > psP->u16Len - 5 || q[4] > 32)
    return e ? e : E_PAR;
  o->u8SetSD = q[2];
  if (q[3])
    o->u8OpAckReq = 0;
  memset(o->au8FsOut, 0, sizeof o->au8FsOut);
  memcpy(o->au8FsOut, q + 5, q[4] < d->u8OutLen ? q[4] : d->u8OutLen);
  return OK;
}

static int iFSPDInOut(M *m, int p, P *psP)
{
  Dev *d;
  int e = iFS(m, p, &d);
  Port *o = &m->asPort[p];
  u8 b[70] = { 0x11, 0x03, PQI_OPERATE };
  if (e)
    return e;
  b[3] = !o->u8SetSD;
  b[4] = d->u8InLen;
  memcpy(b + 5, o->au8FsOut, d->u8InLen);
  b[5 + d->u8InLen] = d->u8OutLen;
  memcpy(b + 6 + d->u8InLen, o->au8FsOut, d->u8OutLen);
  return iAns(psP, b, 6 + d->u8InLen + d->u8OutLen);
}

static int iFSMasterAccess(M *m, int a, P *psP)
{
  u8 b[10] = { 0x01, 0x01 };
  if (m->iKind != SAFETY || boBad(psP, 0x0100, 2))
    return E_PAR;
  vBE(b + 2, m->au32FSCP[0], 4);
  vBE(b + 6, m->au32FSCP[1], 4);
  return iAns(psP, b, 10);
}

/* data of index/subindex on the device at port p into pu8_p; returns the length or -1 */
static int iRead(M *m, int p, Dev *d, u16 u16Idx_p, u8 u8Sub_p, u8 *pu8_p)
{
  Par *r = psPar(d, u16Idx_p);
  int iN = -1;
  if (u16Idx_p == 0)                                   /* direct parameter page 1 */
  {
    memset(pu8_p, 0, 16);
    pu8_p[1] = u8Cyc(m->asPort[p].au8Cfg[5], d->u8MinCyc);
    pu8_p[2] = d->u8MinCyc;
    pu8_p[4] = d->u8Rev;
    pu8_p[5] = (u8)(0x80 | (d->u8InLen - 1));
    pu8_p[6] = (u8)(0x80 | (d->u8OutLen - 1));
    vBE(pu8_p + 7, d->u16Vid, 2);
    vBE(pu8_p + 9, d->u32Did, 3);
    if (u8Sub_p > 16)
      return -1;
    if (u8Sub_p)
      memmove(pu8_p, pu8_p + u8Sub_p - 1, 1);
    return u8Sub_p ? 1 : 16;
  }
  if (u8Sub_p)
    return -1;
  if (u16Idx_p == 40 || u16Idx_p == 41)                /* process data input / output */
  {
    iN = u16Idx_p == 40 ? d->u8InLen : d->u8OutLen;
    memcpy(pu8_p, u16Idx_p == 40 ? d->au8In : m->asPort[p].au8Out, iN);
  }
  else if (r)
  {
    iN = r->u8Len;
    memcpy(pu8_p, r->au8, iN);
  }
  return iN;
}

/* ArgBlockOnRequestData [30 01 index subindex] answered with the data appended */
static int iDeviceRead(M *m, int p, P *psP)
{
  u8 *q = psP->pu8ArgBlock, b[5 + 64];
  Dev *d = psOp(m, p);
  int iN;
  if (boBad(psP, 0x3001, 5))
    return E_PAR;
  if (!d)
    return E_COMM;
  memcpy(b, q, 5);
  iN = iRead(m, p, d, (u16)u32BE(q + 2, 2), q[4], b + 5);
  return iN < 0 ? E_PAR : iAns(psP, b, 5 + iN);
}

static void vDefaults(Dev *d)
{
  int i;
  for (i = 0; i < d->iPars; i++)
  {
    d->asPar[i].u8Len = d->asPar[i].u8DefLen;
    memcpy(d->asPar[i].au8, d->asPar[i].au8Def, d->asPar[i].u8DefLen);
  }
}

/* system command (index 2) */
static int iCommand(M *m, int p, Dev *d, u8 u8Cmd_p)
{
  switch (u8Cmd_p)
  {
    case 0x01: case 0x02: case 0x03: case 0x04: case 0x06: case 0x7E: case 0x7F:
      return OK;
    case 0x80: case 0x81:                              /* device / application reset */
      memset(d->au8In, 0, sizeof d->au8In);
      return OK;
    case 0x83:                                         /* back to box */
      d->boBox = 1;
      /* fall through */
    case 0x82:                                         /* restore factory settings */
      vDefaults(d);
      /* fall through */
    case 0x05:                                         /* parameter download store */
      vEvent(m, EV_DEV, 0, p, Q_DEVICE, 0xFF91);       /* data storage upload request */
      return OK;
  }
  return E_PAR;
}

/* ArgBlockOnRequestData [30 00 index subindex data] */
static int iDeviceWrite(M *m, int p, P *psP)
{
  u8 *q = psP->pu8ArgBlock;
  Dev *d = psOp(m, p);
  int iN = psP->u16Len - 5;
  Par *r;
  if (boBad(psP, 0x3000, 5))
    return E_PAR;
  if (!d)
    return E_COMM;
  if (u32BE(q + 2, 2) == 2 && !q[4] && iN == 1)
    return iCommand(m, p, d, q[5]);
  r = psPar(d, (u16)u32BE(q + 2, 2));
  if (!r || !r->u8Wr || q[4] || iN > 32)
    return E_PAR;
  r->u8Len = (u8)iN;
  memcpy(r->au8, q + 5, iN);
  return OK;
}

/* the writable parameters as records [index(2) subindex len data] */
static int iDSBackup(M *m, int p, P *psP)
{
  Dev *d = psOp(m, p);
  u8 b[NPAR * 36];
  int i, iN = 0;
  if (!d)
    return E_COMM;
  for (i = 0; i < d->iPars; i++)
  {
    Par *r = &d->asPar[i];
    if (!r->u8Wr)
      continue;
    vBE(b + iN, r->u16Idx, 2);
    b[iN + 2] = 0;
    b[iN + 3] = r->u8Len;
    memcpy(b + iN + 4, r->au8, r->u8Len);
    iN += 4 + r->u8Len;
  }
  return iAns(psP, b, iN);
}

static int iDSRestore(M *m, int p, P *psP)
{
  Dev *d = psOp(m, p);
  u8 *q = psP->pu8ArgBlock;
  int i, boApply;
  if (!d)
    return E_COMM;
  for (boApply = 0; boApply < 2; boApply++)
    for (i = 0; i < psP->u16Len; i += 4 + q[i + 3])
    {
      Par *r = i + 4 <= psP->u16Len ? psPar(d, (u16)u32BE(q + i, 2)) : NULL;
      if (!r || !r->u8Wr || q[i + 2] || q[i + 3] > 32 || i + 4 + q[i + 3] > psP->u16Len)
        return E_PAR;
      if (boApply)
      {
        r->u8Len = q[i + 3];
        memcpy(r->au8, q + i + 4, r->u8Len);
      }
    }
  return OK;
}

/* ArgBlockPortPowerOffOn [70 03 mode offtime(2)] */
static int iPowerOffOn(M *m, int p, P *psP)
{
  u8 *q = psP->pu8ArgBlock;
  Port *o = &m->asPort[p];
  u16 u16Off, u16On;
  int iMs = (int)u32BE(q + 3, 2), iOff, iOn;
  if (p < 1 || p > m->iPorts || boBad(psP, 0x7003, 5) || q[2] > 2)
    return E_PAR;
  if (q[2] == 2)
  {
    o->i64OffUntil = 0;
    return OK;
  }
  o->i64OffUntil = q[2] ? LLONG_MAX : i64Now() + iMs;
  o->u8OpAckReq = 1;
  if (o->psDev)
  {
    o->psDev->boBox = 0;
    memset(o->psDev->au8In, 0, sizeof o->psDev->au8In);
  }
  if (!q[2])                                           /* the port comes back after the off time */
  {
    iOff = iStatus(m, p, &u16Off);
    o->i64OffUntil = 0;
    iOn = iStatus(m, p, &u16On);
    o->i64OffUntil = i64Now() + iMs;
    if (iOn != iOff)
      vPortEv(m, p, u16Off, u16On, iMs);
  }
  return OK;
}

/* ---- connection and exports ---- */

static M *psOpen(void)
{
  const char *psz = getenv("IOLINKSMI_MASTER");
  int i, k = 0;
  M *m;
  if (psz && *psz)
    for (k = 0; k < 2 && strcmp(psz, g_apszKind[k]); k++)
      ;
  if (k == 2 || !(m = calloc(1, sizeof *m)))
    return NULL;
  m->iKind = k;
  m->iPorts = NPORTS;
  for (i = 0; i < NPORTS - 1; i++)                     /* the last port stays empty */
  {
    vInitDev(m, &m->asDev[i], i);
    m->asPort[i + 1].psDev = &m->asDev[i];
  }
  return m;
}

void *IOLM_SMI_pvOpenTcp(const char *pszAddr_p, u16 u16Port_p)
{
  return pszAddr_p ? psOpen() : NULL;
}

void *IOLM_SMI_pvOpenUdp(const char *pszAddr_p, u16 u16Port_p)
{
  return pszAddr_p ? psOpen() : NULL;
}

void *IOLM_SMI_pvOpenUSB(const char *pszName_p)
{
  return pszName_p && !strcmp(pszName_p, g_szCom) ? psOpen() : NULL;
}

u32 IOLM_SMI_u32EnumerateComPorts(void)
{
  return 1;
}

/* the caller frees the returned string */
char *IOLM_SMI_pszGetComPortByIndex(u32 u32Index_p)
{
  return strdup(u32Index_p == 0 ? g_szCom : "");
}

void IOLM_SMI_vClose(void *h)
{
  pthread_mutex_lock(&g_sMu);
  free(h);
  pthread_mutex_unlock(&g_sMu);
}

/* runs one service; a port whose status it changed raises a port event */
static int iCall(Fn f, void *h, int a, P *psP)
{
  M *m = h;
  int i, e, aiSt[NPORTS + 1];
  u16 au16D[NPORTS + 1], u16D;
  if (!m || !psP)
    return E_PAR;
  pthread_mutex_lock(&g_sMu);
  m->sJob.iN = 0;
  for (i = 1; i <= m->iPorts; i++)
    aiSt[i] = iStatus(m, i, &au16D[i]);
  e = f(m, a, psP);
  for (i = 1; i <= m->iPorts; i++)
    if (iStatus(m, i, &u16D) != aiSt[i])
      vPortEv(m, i, au16D[i], u16D, 0);
  vStart(m);
  pthread_mutex_unlock(&g_sMu);
  return e;
}

static int iSet(void *h, void **ppv_p, void *pfu_p)
{
  if (!h)
    return E_PAR;
  pthread_mutex_lock(&g_sMu);
  *ppv_p = pfu_p;
  pthread_mutex_unlock(&g_sMu);
  return OK;
}

#define EXPORT0(name, fn) int name(void *h, P *psP) { return iCall(fn, h, 0, psP); }
#define EXPORT(name, fn) int name(void *h, u8 a, P *psP) { return iCall(fn, h, a, psP); }
#define EXPORTCB(name, field) int name(void *h, void *pfu) { return iSet(h, h ? (void **)&((M *)h)->field : NULL, pfu); }

EXPORT0(IOLM_SMI_eMasterIdentification, iMasterIdent)
EXPORT0(IOLM_SMI_eFSMasterAccess, iFSMasterAccess)
EXPORT(IOLM_SMI_ePortConfiguration, iPortConfig)
EXPORT(IOLM_SMI_eReadbackPortConfiguration, iReadbackPortConfig)
EXPORT(IOLM_SMI_ePortStatus, iPortStatus)
EXPORT(IOLM_SMI_eDeviceRead, iDeviceRead)
EXPORT(IOLM_SMI_eDeviceWrite, iDeviceWrite)
EXPORT(IOLM_SMI_eDSBackupToParServ, iDSBackup)
EXPORT(IOLM_SMI_eDSRestoreFromParServ, iDSRestore)
EXPORT(IOLM_SMI_ePDIn, iPDIn)
EXPORT(IOLM_SMI_ePDInOut, iPDInOut)
EXPORT(IOLM_SMI_ePDOut, iPDOut)
EXPORT(IOLM_SMI_ePDInIQ, iPDInIQ)
EXPORT(IOLM_SMI_ePDOutIQ, iPDOutIQ)
EXPORT(IOLM_SMI_eFSPDIn, iFSPDIn)
EXPORT(IOLM_SMI_eFSPDOut, iFSPDOut)
EXPORT(IOLM_SMI_eFSPDInOut, iFSPDInOut)
EXPORT(IOLM_SMI_ePortPowerOffOn, iPowerOffOn)
EXPORTCB(IOLM_SMI_eSetPortEventCallback, apfu[EV_PORT])
EXPORTCB(IOLM_SMI_eSetDeviceEventCallback, apfu[EV_DEV])
EXPORTCB(IOLM_SMI_eSetTrackScanResultCallback, apfu[EV_SCANRES])
EXPORTCB(IOLM_SMI_eSetTrackScanEndCallback, apfu[EV_SCANEND])
EXPORTCB(IOLM_SMI_eSetScanStatusCallback, apfu[EV_SCANSTAT])
EXPORTCB(IOLM_eSetLogCallback, pfuLog)
